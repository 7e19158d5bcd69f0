using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class InventorySearchModel: BaseSearchModel, IInventorySearchModel
	{
		/// <inheritdoc />
		public int? ProductID { get; set; }
	}
}
