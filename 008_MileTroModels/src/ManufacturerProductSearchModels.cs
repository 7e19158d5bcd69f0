using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class ManufacturerProductSearchModel: BaseSearchModel, IManufacturerProductSearchModel
	{
		/// <inheritdoc />
		[ApiMember(Name = "ProductID", ParameterType = "body", DataType = "int?", IsRequired = false, Description = "Identifier of the Product (Optional)")]
		public int? ProductID { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "ManufacturerID", ParameterType = "body", DataType = "int?", IsRequired = false, Description = "Identifier of the Manufacturer (Optional)")]
		public int? ManufacturerID { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "ProductKey", ParameterType = "body", DataType = "string", IsRequired = true, Description = "Product Key for Partial Matches (Optional, Case-Insensitive)")]
		public string ProductKey { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "ProductName", ParameterType = "body", DataType = "string", IsRequired = true, Description = "Product Name for Partial Matches (Optional, Case-Insensitive)")]
		public string ProductName { get; set; }
	}
}
