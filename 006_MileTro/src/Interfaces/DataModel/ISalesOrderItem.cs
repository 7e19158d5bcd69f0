/*
 * Describes a sales order line on the shared sales item contract with sales-order types. It adds
 * carrier and tracking text, linked inventory and shipments.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Line items for sales orders, each row represents a line item on an existing sales order.
	/// </summary>
	public interface ISalesOrderItem
		: ISalesItemBase<SalesOrder, SalesOrderItemStatus, SalesOrderItemAttribute, AppliedSalesOrderItemDiscount, SalesOrderItemVariation>
	{
		/// <summary>
		/// These strings sit on the line itself, apart from the shipment records reached through
		/// Shipments.
		/// </summary>
		string ShippingCarrierName { get; set; }
		string ShippingCarrierMethodName { get; set; }
		string TrackingNumber { get; set; }

		[XmlIgnore]
		ICollection<Inventory> Inventories { get; set; }

		// Multiple related collections
		[XmlIgnore]
		ICollection<SalesOrderItemShipment> Shipments { get; set; }
	}
}
