/*
 * Applies the sales-collection contract to sales orders and also lets an order have a parent
 * SalesOrder. It adds a balance, a purchase order number, a tracking number, approval, commitment
 * and ship dates, an optional customer priority, and link collections to payments, invoices,
 * purchase orders and quotes.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ISalesOrder : ISalesCollectionBase<SalesOrderStatus, SalesOrderType, SalesOrderItem, AppliedSalesOrderDiscount, SalesOrderAttribute>, IHaveAttributesBase<SalesOrderAttribute>, IHaveANullableTypeBase<SalesOrderType>, IHaveANullableStatusBase<SalesOrderStatus>, IHaveNotesBase, IHaveAParentBase<SalesOrder>
	{
		decimal? BalanceDue { get; set; }
		string PurchaseOrderNumber { get; set; }
		string TrackingNumber { get; set; }
		string OrderStateName { get; set; }
		DateTime? OrderApprovedDate { get; set; }
		DateTime? OrderCommitmentDate { get; set; }
		DateTime? RequestedShipDate { get; set; }
		DateTime? RequiredShipDate { get; set; }
		DateTime? ActualShipDate { get; set; }
		int? CustomerPriorityID { get; set; }
		CustomerPriority CustomerPriority { get; set; }
		ICollection<SalesOrderPayment> SalesOrderPayments { get; set; }
		ICollection<SalesOrderSalesInvoice> AssociatedSalesInvoices { get; set; }
		/// <summary>
		/// SalesOrderPurchaseOrder is the same join type that IPurchaseOrder lists as
		/// AssociatedSalesOrders.
		/// </summary>
		ICollection<SalesOrderPurchaseOrder> AssociatedPurchaseOrders { get; set; }
		ICollection<SalesQuoteSalesOrder> AssociatedSalesQuotes { get; set; }
	}
}
