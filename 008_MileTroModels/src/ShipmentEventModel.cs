/*
 * Holds one shipment tracking event: a note, a date, and the address and shipment, each as a
 * foreign-key ID plus a navigation object.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ShipmentEventModel : BaseModel, IShipmentEventModel
    {
		public string Note { get; set; }

		public System.DateTime EventDate { get; set; }

		public int AddressID { get; set; }
		public AddressModel Location { get; set; }
		/// <summary>
		/// The setter casts, so it throws unless the value is an AddressModel or null.
		/// </summary>
		IAddressModel IShipmentEventModel.Address { get { return Location; } set { Location = (AddressModel)value; } }

		public int ShipmentID { get; set; }
		public ShipmentModel Shipment { get; set; }
		IShipmentModel IShipmentEventModel.Shipment { get { return Shipment; } set { Shipment = (ShipmentModel)value; } }
	}
}
