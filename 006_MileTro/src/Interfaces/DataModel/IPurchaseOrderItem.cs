/*
 * Describes a purchase order line on the shared sales item contract, using purchase-order types
 * for its master, status, attributes, discounts and variations. It adds estimated and actual
 * arrival dates and linked inventory records.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Each row represents a line item on an existing purchase order.
	/// </summary>
	public interface IPurchaseOrderItem
		: ISalesItemBase<PurchaseOrder, PurchaseOrderItemStatus, PurchaseOrderItemAttribute, AppliedPurchaseOrderItemDiscount, PurchaseOrderItemVariation>
	{
		DateTime? EstimatedArrival { get; set; }
		DateTime? DateReceived { get; set; }

		[XmlIgnore]
		ICollection<Inventory> Inventories { get; set; }
	}
}
