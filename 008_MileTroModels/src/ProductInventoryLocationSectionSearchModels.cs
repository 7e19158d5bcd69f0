using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class ProductInventoryLocationSectionSearchModel: BaseSearchModel, IProductInventoryLocationSectionSearchModel
	{
		/// <inheritdoc />
		[ApiMember(Name = "InventoryLocationID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Inventory Location ID")]
		public int? InventoryLocationSectionID { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "InventoryLocationSectionKey", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Inventory Location Section Key")]
		public string InventoryLocationSectionKey { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "InventoryLocationSectionName", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Inventory Location Section Name")]
		public string InventoryLocationSectionName { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "ProductID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Product ID")]
		public int? ProductID { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "ProductKey", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Product Key")]
		public string ProductKey { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "ProductName", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Product Name")]
		public string ProductName { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "HasBrokenQuantity", IsRequired = false, DataType = "bool?", ParameterType = "body", Description = "If the location contains broken quantities")]
		public bool? HasBrokenQuantity { get; set; }
	}
}
