/*
 * The price of a product at one price point for a quantity range and unit of measure, given
 * as a price or as a percent discount, with an optional rounding rule.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ProductPricePointModel : BaseModel, IProductPricePointModel
	{
		public int ProductID { get; set; }
		public string ProductKey { get; set; }
		public int? PricePointID { get; set; }
		public string PricePointKey { get; set; }
		public string PricePointName { get; set; }
		public PricePointModel PricePoint { get; set; }
		IPricePointModel IProductPricePointModel.PricePoint { get { return PricePoint; } set { PricePoint = (PricePointModel)value; } }
		public decimal? Price { get; set; }
		public decimal? PercentDiscount { get; set; }
		public int? MinQuantity { get; set; }
		public int? MaxQuantity { get; set; }
		public string UnitOfMeasure { get; set; }
		public int? PriceRoundingID { get; set; }
		public PriceRoundingModel PriceRounding { get; set; }
		IPriceRoundingModel IProductPricePointModel.PriceRounding { get { return PriceRounding; } set { PriceRounding = (PriceRoundingModel)value; } }
	}
}
