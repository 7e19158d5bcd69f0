using MileTro.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps a VendorProduct entity to its model, in full, lite or as a listing row.</summary>
	public static class VendorProductMapper
	{
		public static IVendorProductModel Map(VendorProduct entity) => entity.MapVendorProductModelFromEntityFull();

		public static IVendorProductModel MapLite(VendorProduct entity) => entity.MapVendorProductModelFromEntityLite();

		public static IVendorProductModel MapListing(VendorProduct entity) => entity.MapVendorProductModelFromEntityList();
	}
}
