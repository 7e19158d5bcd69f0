using MileTro.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps a ProductInventoryLocationSection entity to its lite model.</summary>
	public static class ProductInventoryLocationSectionMapper
	{
		public static IProductInventoryLocationSectionModel MapLite(ProductInventoryLocationSection entity) => entity.MapProductInventoryLocationSectionModelFromEntityLite();
	}
}
