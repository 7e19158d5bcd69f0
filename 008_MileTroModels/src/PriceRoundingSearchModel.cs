/*
 * Filter for price rounding rules by key strings. Each field is documented for ServiceStack as an
 * optional body parameter.
 */
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class PriceRoundingSearchModel : BaseSearchModel, IPriceRoundingSearchModel
	{
		/// <summary>
		/// Only key strings are offered here, with no numeric IDs, because PriceRoundingModel links
		/// by keys alone. The rounding values themselves cannot be filtered on.
		/// </summary>
		[ApiMember(Name = "ProductKey", Description = "Custom Key for the Product", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string ProductKey { get; set; }
		[ApiMember(Name = "PricePointKey", Description = "Custom Key for the Price Rounding", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string PricePointKey { get; set; }
		[ApiMember(Name = "UnitOfMeasure", Description = "Unit Of Measure for the search", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string UnitOfMeasure { get; set; }
		[ApiMember(Name = "CurrencyKey", Description = "Currency Key for the Price Rounding", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string CurrencyKey { get; set; }
	}
}
