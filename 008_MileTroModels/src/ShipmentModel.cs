/*
 * One shipment: carrier and method, tracking and reference numbers, dates, rates, origin and
 * destination contacts, and the carrier's last known location and status.
 */
using System;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <summary>
	/// Carrier data is held twice: CarrierName and ShipMethod as text, and ShipCarrier and
	/// ShipCarrierMethod as ID and model. Nothing here keeps the two in step.
	/// </summary>
	public class ShipmentModel : BaseModel, IShipmentModel
	{
		public string Reference1 { get; set; }
		public string Reference2 { get; set; }
		public string Reference3 { get; set; }
		public string TrackingNumber { get; set; }
		public string Destination { get; set; }
		public string LastLocation { get; set; }
		public string CompanyName { get; set; }
		public int? VarianceLevel { get; set; }
		public DateTime? ShipDate { get; set; }
		public DateTime? EstimatedDeliveryDate { get; set; }
		/// <summary>
		/// Three separate dates; DateDelivered is not derived from EstimatedDeliveryDate or
		/// ShipDate.
		/// </summary>
		public DateTime? DateDelivered { get; set; }
		/// <summary>
		/// Both rates are nullable, so a shipment can carry one without the other.
		/// </summary>
		public decimal? NegotiatedRate { get; set; }
		public decimal? PublishedRate { get; set; }
		public string CarrierName { get; set; }
		public string ShipMethod { get; set; }
		public int? ShipCarrierID { get; set; }
		public ShipCarrierModel ShipCarrier { get; set; }
		/// <summary>
		/// Each interface setter in this class casts to the concrete model and throws
		/// InvalidCastException for another implementing class. Null passes through.
		/// </summary>
		IShipCarrierModel IShipmentModel.ShipCarrier { get { return ShipCarrier; } set { ShipCarrier = (ShipCarrierModel)value; } }
		public int? ShipCarrierMethodID { get; set; }
		public ShipCarrierMethodModel ShipCarrierMethod { get; set; }
		IShipCarrierMethodModel IShipmentModel.ShipCarrierMethod { get { return ShipCarrierMethod; } set { ShipCarrierMethod = (ShipCarrierMethodModel)value; } }
		/// <summary>
		/// Non-nullable, unlike the other IDs here, so an unset origin or destination reads 0
		/// rather than null.
		/// </summary>
		public int OriginContactID { get; set; }
		public ContactModel OriginContact { get; set; }
		IContactModel IShipmentModel.OriginContact { get { return OriginContact; } set { OriginContact = (ContactModel)value; } }
		public int DestinationContactID { get; set; }
		public ContactModel DestinationContact { get; set; }
		IContactModel IShipmentModel.DestinationContact { get { return DestinationContact; } set { DestinationContact = (ContactModel)value; } }
		public int? InventoryLocationSectionID { get; set; }
		public int? VendorID { get; set; }
		public int? StatusID { get; set; }
		public StatusModel Status { get; set; }
		IStatusModel IShipmentModel.Status { get { return Status; } set { Status = (StatusModel)value; } }
		/// <summary>
		/// StatusKey and StatusName are separate strings, not read from Status.
		/// </summary>
		public string StatusKey { get; set; }
		public string StatusName { get; set; }
		public int? TypeID { get; set; }
		public TypeModel Type { get; set; }
		/// <summary>
		/// Implements the nullable-type interface, matching the nullable TypeID above.
		/// </summary>
		ITypeModel IHaveANullableTypeBaseModel<ITypeModel>.Type { get { return Type; } set { Type = (TypeModel)value; } }
		public string TypeKey { get; set; }
		public string TypeName { get; set; }
	}
}
