/*
 * Filters for searching vendor-product links: optional product and vendor IDs, an inventory count
 * range, and product key and name text.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class VendorProductSearchModel : BaseSearchModel, IVendorProductSearchModel
	{
		/// <summary>
		/// The attribute's Name matches the property name, so the documented body field and the
		/// serialized property share one name.
		/// </summary>
		[ApiMember(Name = "ProductID", ParameterType = "body", DataType = "int?", IsRequired = false, Description = "Identifier of the Product (Optional)")]
		public int? ProductID { get; set; }

		[ApiMember(Name = "VendorID", ParameterType = "body", DataType = "int?", IsRequired = false, Description = "Identifier of the Vendor (Optional)")]
		public int? VendorID { get; set; }

		/// <summary>
		/// Minimum and maximum are separate nullable ints, so either end of the range can be left
		/// open. Nothing in this class checks that the minimum is not above the maximum.
		/// </summary>
		[ApiMember(Name = "MinInventoryCount", ParameterType = "body", DataType = "int?", IsRequired = true, Description = "Minimum Inventory Count (Optional)")]
		public int? MinInventoryCount { get; set; }

		[ApiMember(Name = "MaxInventoryCount", ParameterType = "body", DataType = "int?", IsRequired = true, Description = "Maximum Inventory Count (Optional)")]
		public int? MaxInventoryCount { get; set; }

		[ApiMember(Name = "ProductKey", ParameterType = "body", DataType = "string", IsRequired = true, Description = "Product Key for Partial Matches (Optional, Case-Insensitive)")]
		public string ProductKey { get; set; }

		[ApiMember(Name = "ProductName", ParameterType = "body", DataType = "string", IsRequired = true, Description = "Product Name for Partial Matches (Optional, Case-Insensitive)")]
		public string ProductName { get; set; }
	}
}
