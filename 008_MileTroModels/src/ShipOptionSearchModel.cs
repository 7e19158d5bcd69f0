/*
 * Search filters for shipping options by carrier method ID, key or name; the ID is a plain int, so
 * an omitted value arrives as 0.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class ShipOptionSearchModel : NameableBaseSearchModel, IShipOptionSearchModel
    {
		[ApiMember]
		public int ShipCarrierMethodID { get; set; }
		[ApiMember]
		public string ShipCarrierMethodKey { get; set; }
		[ApiMember]
		public string ShipCarrierMethodName { get; set; }
	}
}
