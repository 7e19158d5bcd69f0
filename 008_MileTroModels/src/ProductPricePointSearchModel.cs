/*
 * Filter for product price point records by product, price point, quantity bounds and unit of
 * measure. Every field is optional and documented for ServiceStack as a body parameter.
 */
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ProductPricePointSearchModel : BaseSearchModel, IProductPricePointSearchModel
	{
		/// <summary>
		/// The ID and key for the same product are separate fields, so a caller may give either one
		/// or both.
		/// </summary>
		[ApiMember(Name = "ProductID", Description = "Product ID for the search", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public int? ProductID { get; set; }
		[ApiMember(Name = "ProductKey", Description = "Custom Key for the Product", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string ProductKey { get; set; }
		[ApiMember(Name = "PricePointID", Description = "Price Point ID for the search", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public int? PricePointID { get; set; }
		[ApiMember(Name = "PricePointKey", Description = "Custom Key for the Price Point", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string PricePointKey { get; set; }
		/// <summary>
		/// MinQuantity and MaxQuantity are separate nullable values, so either bound can be left
		/// open. Nothing here checks that the minimum is not above the maximum.
		/// </summary>
		[ApiMember(Name = "MinQuantity", Description = "Minimum Quantity for the search", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public int? MinQuantity { get; set; }
		[ApiMember(Name = "MaxQuantity", Description = "Maximum Quantity for the search", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public int? MaxQuantity { get; set; }
		/// <summary>
		/// Unit of measure is a free string with no fixed set of values in this model.
		/// </summary>
		[ApiMember(Name = "UnitOfMeasure", Description = "Unit Of Measure for the search", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string UnitOfMeasure { get; set; }
	}
}
