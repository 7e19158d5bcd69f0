using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class InventoryLocationSectionSearchModel: NameableBaseSearchModel, IInventoryLocationSectionSearchModel
	{
		/// <inheritdoc />
		[ApiMember(Name = "InventoryLocationID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "Inventory Location ID")]
		public int? InventoryLocationID { get; set; }

		/// <inheritdoc />
		[ApiMember(Name = "InventoryLocationName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "Inventory Location Name")]
		public string InventoryLocationName { get; set; }
	}
}
