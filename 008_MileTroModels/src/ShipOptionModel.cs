/*
 * Describes one shipping option: a name from the base model, an optional rate and estimated
 * delivery date, and the carrier method as an ID plus a navigation object.
 */
using MileTro.Interfaces.Models;
using System;

namespace MileTro.Models
{
	public class ShipOptionModel : NameableBaseModel, IShipOptionModel
    {
		public DateTime? EstimatedDeliveryDate { get; set; }
		public decimal? Rate { get; set; }


		public int ShipCarrierMethodID { get; set; }
		public ShipCarrierMethodModel ShipCarrierMethod { get; set; }
		IShipCarrierMethodModel IShipOptionModel.ShipCarrierMethod { get { return ShipCarrierMethod; } set { ShipCarrierMethod = (ShipCarrierMethodModel)value; } }
	}
}
