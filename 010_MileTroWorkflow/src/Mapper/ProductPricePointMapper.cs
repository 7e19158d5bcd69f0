using MileTro.DataModel;
using MileTro.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps a ProductPricePoint entity to the concrete model the catalog items hold.</summary>
	public static class ProductPricePointMapper
	{
		public static ProductPricePointModel MapLite(ProductPricePoint entity) => (ProductPricePointModel)entity.MapProductPricePointModelFromEntityLite();
	}
}
