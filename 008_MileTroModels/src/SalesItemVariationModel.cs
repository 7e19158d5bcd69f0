/*
 * Records one product variation for a sales item, holding a product ID and an optional
 * ProductModel; the interface setter throws on non-ProductModel values.
 */
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class SalesItemVariationModel
		: BaseModel
		, ISalesItemVariationModel
	{
		public int MasterID { get; set; }

		public int ProductID { get; set; }
		public ProductModel Product { get; set; }
		IProductModel ISalesItemVariationModel.Product { get { return Product; } set { Product = (ProductModel)value; } }
	}
}
