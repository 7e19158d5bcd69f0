/*
 * A named section (bin, shelf) of an inventory location.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class InventoryLocationSectionModel : NameableBaseModel, IInventoryLocationSectionModel
	{
		public int InventoryLocationID { get; set; }
	}
}
