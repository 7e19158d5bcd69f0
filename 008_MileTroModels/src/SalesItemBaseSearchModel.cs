/*
 * Shared filter of the sales-item searches: the owning collection by ID or key, a shipment by
 * ID or key, and the external ID of the user.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public abstract class SalesItemBaseSearchModel : NameableBaseSearchModel, ISalesItemBaseSearchModel
	{
		public int? MasterID { get; set; }
		public string MasterKey { get; set; }
		public int? ShipmentID { get; set; }
		public string ShipmentKey { get; set; }
		public string UserExternalID { get; set; }
	}
}
