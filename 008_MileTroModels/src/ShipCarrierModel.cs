/*
 * A shipping carrier: contact data, account and login for its service, pickup time, and whether
 * it is used for inbound or outbound freight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ShipCarrierModel : ContactableBaseModel, IShipCarrierModel
	{
		public string PointOfContact { get; set; }
		public bool IsInbound { get; set; }
		public bool IsOutbound { get; set; }
		public string Username { get; set; }
		public string Authentication { get; set; }
		public string AccountNumber { get; set; }
		public string SalesRep { get; set; }
		public DateTime? PickupTime { get; set; }
		public int? AddressID { get; set; }
		public AddressModel Address { get; set; }
		IAddressModel IShipCarrierModel.Address { get { return Address; } set { Address = (AddressModel)value; } }
		public List<ShipCarrierMethodModel> ShipCarrierMethods { get; set; }
		List<IShipCarrierMethodModel> IShipCarrierModel.ShipCarrierMethods { get { return ShipCarrierMethods?.ToList<IShipCarrierMethodModel>(); } set { ShipCarrierMethods = value?.Cast<ShipCarrierMethodModel>().ToList(); } }
	}
}
