/*
 * Models one carrier's named shipping method and its search filters. The explicit interface member
 * casts on assignment, so only a ShipCarrierModel or null may be set through it.
 */
namespace MileTro.Models
{
	using MileTro.Interfaces.Models;
	using ServiceStack;

	public class ShipCarrierMethodModel : NameableBaseModel, IShipCarrierMethodModel
	{
		public int ShipCarrierID { get; set; }
		public ShipCarrierModel ShipCarrier { get; set; }
		IShipCarrierModel IShipCarrierMethodModel.ShipCarrier { get { return this.ShipCarrier; } set { this.ShipCarrier = (ShipCarrierModel)value; } }
	}

	public class ShipCarrierMethodSearchModel : NameableBaseSearchModel, IShipCarrierMethodSearchModel
	{
		[ApiMember]
		public int? ShipCarrierID { get; set; }

		[ApiMember]
		public string ShipCarrierName { get; set; }
	}
}
