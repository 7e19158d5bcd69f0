/*
 * A shipping method with an account number and notes, linked to one carrier by ID and by object.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ShipViaModel : BaseModel, IShipViaModel
	{
		public string AccountNumber { get; set; }
		public string Notes { get; set; }

		public int ShipCarrierID { get; set; }
		public ShipCarrierModel ShipCarrier { get; set; }
		/// <summary>
		/// The interface setter casts to ShipCarrierModel, so any other IShipCarrierModel throws
		/// InvalidCastException; null passes through.
		/// </summary>
		IShipCarrierModel IShipViaModel.ShipCarrier { get { return ShipCarrier; } set { ShipCarrier = (ShipCarrierModel)value; } }
	}
}
