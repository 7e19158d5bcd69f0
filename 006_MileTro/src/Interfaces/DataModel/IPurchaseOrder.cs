/*
 * Applies the shared sales-collection contract to purchase orders, with their own item, discount,
 * attribute, type and status entities and notes. It adds receipt dates and optional links to a
 * free-on-board term, location, carrier and vendor.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IPurchaseOrder : ISalesCollectionBase<PurchaseOrderStatus, PurchaseOrderType, PurchaseOrderItem, AppliedPurchaseOrderDiscount, PurchaseOrderAttribute>, IHaveAttributesBase<PurchaseOrderAttribute>, IHaveANullableTypeBase<PurchaseOrderType>, IHaveANullableStatusBase<PurchaseOrderStatus>, IHaveNotesBase
	{
		DateTime? ReleaseDate { get; set; }
		DateTime? EstimatedReceiptDate { get; set; }
		DateTime? ActualReceiptDate { get; set; }
		int? FreeOnBoardID { get; set; }
		FreeOnBoard FreeOnBoard { get; set; }
		int? InventoryLocationID { get; set; }
		InventoryLocation InventoryLocation { get; set; }
		int? ShipCarrierID { get; set; }
		ShipCarrier ShipCarrier { get; set; }
		/// <summary>
		/// Unlike the other keys here, ShipToID and TermsID have no navigation property, so at this
		/// level they are raw keys only.
		/// </summary>
		int? ShipToID { get; set; }
		int? TermsID { get; set; }
		int? VendorID { get; set; }
		Vendor Vendor { get; set; }
		ICollection<SalesOrderPurchaseOrder> AssociatedSalesOrders { get; set; }
	}
}
