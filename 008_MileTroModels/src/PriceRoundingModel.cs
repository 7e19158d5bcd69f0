/*
 * Rounding rule for prices, selected by product, currency, price point key and unit of measure.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class PriceRoundingModel : BaseModel, IPriceRoundingModel
    {
		public string ProductKey { get; set; }
		public string CurrencyKey { get; set; }
		public string PricePointKey { get; set; }
		public string UnitOfMeasure { get; set; }
		/// <summary>
		/// These are plain ints, and nothing here limits their range.
		/// </summary>
		public int RoundHow { get; set; }
		public int RoundTo { get; set; }
		public int RoundingAmount { get; set; }
    }
}
