using MileTro.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps a Discount entity to its model, in full or as a listing row.</summary>
	public static class DiscountMapper
	{
		public static IDiscountModel Map(Discount entity) => entity.MapDiscountModelFromEntityFull();

		public static IDiscountModel MapListing(Discount entity) => entity.MapDiscountModelFromEntityList();
	}
}
