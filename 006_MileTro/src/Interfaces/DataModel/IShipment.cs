using System;
using System.Collections.Generic;
using MileTro.DataModel;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	/// <seealso cref="MileTro.Interfaces.DataModel.IHaveANullableStatusBase{MileTro.DataModel.ShipmentStatus}" />
	/// <seealso cref="MileTro.Interfaces.DataModel.IHaveANullableTypeBase{MileTro.DataModel.ShipmentType}" />
	public partial interface IShipment : IHaveANullableTypeBase<ShipmentType>, IHaveANullableStatusBase<ShipmentStatus>, IBase
	{
		/// <summary>
		/// Gets or sets the reference1.
		/// </summary>
		/// <value>
		/// The reference1.
		/// </value>
		string Reference1 { get; set; }

		/// <summary>
		/// Gets or sets the reference2.
		/// </summary>
		/// <value>
		/// The reference2.
		/// </value>
		string Reference2 { get; set; }

		/// <summary>
		/// Gets or sets the reference3.
		/// </summary>
		/// <value>
		/// The reference3.
		/// </value>
		string Reference3 { get; set; }

		/// <summary>
		/// Gets or sets the tracking number.
		/// </summary>
		/// <value>
		/// The tracking number.
		/// </value>
		string TrackingNumber { get; set; }

		/// <summary>
		/// Gets or sets the destination.
		/// </summary>
		/// <value>
		/// The destination.
		/// </value>
		string Destination { get; set; }

		/// <summary>
		/// Gets or sets the ship date.
		/// </summary>
		/// <value>
		/// The ship date.
		/// </value>
		DateTime? ShipDate { get; set; }

		/// <summary>
		/// Gets or sets the estimated delivery date.
		/// </summary>
		/// <value>
		/// The estimated delivery date.
		/// </value>
		DateTime? EstimatedDeliveryDate { get; set; }

		/// <summary>
		/// Gets or sets the date delivered.
		/// </summary>
		/// <value>
		/// The date delivered.
		/// </value>
		DateTime? DateDelivered { get; set; }

		/// <summary>
		/// Gets or sets the negotiated rate.
		/// </summary>
		/// <value>
		/// The negotiated rate.
		/// </value>
		decimal? NegotiatedRate { get; set; }

		/// <summary>
		/// Gets or sets the published rate.
		/// </summary>
		/// <value>
		/// The published rate.
		/// </value>
		decimal? PublishedRate { get; set; }

		/// <summary>
		/// Gets or sets the inventory location section identifier.
		/// </summary>
		/// <value>
		/// The inventory location section identifier.
		/// </value>
		/// <remarks>Null when OutBound shipment.</remarks>
		int? InventoryLocationSectionID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case InventoryLocationSection.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		InventoryLocationSection InventoryLocationSection { get; set; }

		/// <summary>
		/// Gets or sets the destination contact identifier.
		/// </summary>
		/// <value>
		/// The destination contact identifier.
		/// </value>
		int DestinationContactID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case DestinationContact.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Contact DestinationContact { get; set; }

		/// <summary>
		/// Gets or sets the origin contact identifier.
		/// </summary>
		/// <value>
		/// The origin contact identifier.
		/// </value>
		int OriginContactID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case OriginContact.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Contact OriginContact { get; set; }

		/// <summary>
		/// Gets or sets the ship carrier identifier.
		/// </summary>
		/// <value>
		/// The ship carrier identifier.
		/// </value>
		int? ShipCarrierID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case ShipCarrier.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.ShipCarrier ShipCarrier { get; set; }

		/// <summary>
		/// Gets or sets the ship carrier method identifier.
		/// </summary>
		/// <value>
		/// The ship carrier method identifier.
		/// </value>
		int? ShipCarrierMethodID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case ShipCarrierMethod.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.ShipCarrierMethod ShipCarrierMethod { get; set; }

		/// <summary>
		/// Gets or sets the vendor identifier.
		/// </summary>
		/// <value>
		/// The vendor identifier.
		/// </value>
		/// <remarks>Null when Outbound shipment.</remarks>
		int? VendorID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Vendor.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Vendor Vendor { get; set; }

		/// <summary>
		/// Gets or sets the sales order item shipments.
		/// </summary>
		/// <value>
		/// The sales order item shipments.
		/// </value>
		ICollection<MileTro.DataModel.SalesOrderItemShipment> SalesOrderItemShipments { get; set; }

		/// <summary>
		/// Gets or sets the shipment events.
		/// </summary>
		/// <value>
		/// The shipment events.
		/// </value>
		ICollection<MileTro.DataModel.ShipmentEvent> ShipmentEvents { get; set; }
	}
}
