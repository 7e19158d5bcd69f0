/*
 * Models a customer sales order with totals, billing and shipping contacts, status and type with
 * matching string keys, and ship and approval dates. Payments, invoices, purchase orders and
 * quotes are linked through join entities. Orders can form a tree through the optional ParentID
 * and the Children collection. The constructor starts every collection empty, so a new order can
 * receive items, notes and links before it is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Ordering.SalesOrder")]
	public class SalesOrder : ISalesOrder
	{
		public SalesOrder()
		{
			Attributes = new HashSet<SalesOrderAttribute>();
			Notes = new HashSet<Note>();
			SalesItems = new HashSet<SalesOrderItem>();
			Discounts = new HashSet<AppliedSalesOrderDiscount>();
			// SalesOrder does not override Equals, so this HashSet compares by reference. Adding
			// the same instance twice keeps one entry, but two separate instances with the same ID
			// both stay.
			Children = new HashSet<SalesOrder>();
			SalesOrderPayments = new HashSet<SalesOrderPayment>();
			AssociatedSalesInvoices = new HashSet<SalesOrderSalesInvoice>();
			AssociatedPurchaseOrders = new HashSet<SalesOrderPurchaseOrder>();
			AssociatedSalesQuotes = new HashSet<SalesQuoteSalesOrder>();
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		public virtual ICollection<SalesOrderAttribute> Attributes { get; set; }

		[ForeignKey("Type")]
		public int? TypeID { get; set; }
		public virtual SalesOrderType Type { get; set; }

		[ForeignKey("Status")]
		public int? StatusID { get; set; }
		public virtual SalesOrderStatus Status { get; set; }

		public virtual ICollection<Note> Notes { get; set; }

		public DateTime? DueDate { get; set; }

		/// <summary>
		/// The subtotals and Total are non-nullable decimals that default to 0 and are stored as
		/// given. This class does not compute Total, so changing a subtotal leaves Total unchanged
		/// until it is set too.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal SubtotalItems { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal SubtotalShipping { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal SubtotalTaxes { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal SubtotalFees { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal SubtotalHandling { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal SubtotalDiscounts { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal Total { get; set; }

		public bool? ShippingSameAsBilling { get; set; }

		[ForeignKey("BillingContact")]
		public int? BillingContactID { get; set; }
		public virtual Contact BillingContact { get; set; }

		[ForeignKey("ShippingContact")]
		public int? ShippingContactID { get; set; }
		public virtual Contact ShippingContact { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		public string StatusKey { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		public string TypeKey { get; set; }

		[ForeignKey("User")]
		public int? UserID { get; set; }
		public virtual User User { get; set; }

		[ForeignKey("Account")]
		public int? AccountID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		public string AccountKey { get; set; }

		public virtual Account Account { get; set; }

		public virtual ICollection<SalesOrderItem> SalesItems { get; set; }

		public virtual ICollection<AppliedSalesOrderDiscount> Discounts { get; set; }

		/// <summary>
		/// A null ParentID marks a top-level order; a child names its parent here and appears in
		/// that parent's Children.
		/// </summary>
		[ForeignKey("Parent")]
		public int? ParentID { get; set; }
		public virtual SalesOrder Parent { get; set; }

		public virtual ICollection<SalesOrder> Children { get; set; }

		/// <summary>
		/// BalanceDue is nullable and stored apart from Total, and nothing here derives it from the
		/// rows in SalesOrderPayments.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal? BalanceDue { get; set; }

		[StringIsUnicode(false)]
		public string PurchaseOrderNumber { get; set; }

		[StringIsUnicode(false)]
		public string TrackingNumber { get; set; }

		[StringIsUnicode(false)]
		public string OrderStateName { get; set; }

		/// <summary>
		/// These dates use the default date-time mapping rather than smalldatetime, so they keep
		/// the seconds that CreatedDate rounds away.
		/// </summary>
		public DateTime? OrderApprovedDate { get; set; }

		public DateTime? OrderCommitmentDate { get; set; }

		public DateTime? RequestedShipDate { get; set; }

		public DateTime? RequiredShipDate { get; set; }

		public DateTime? ActualShipDate { get; set; }

		[ForeignKey("CustomerPriority")]
		public int? CustomerPriorityID { get; set; }
		public virtual CustomerPriority CustomerPriority { get; set; }

		/// <summary>
		/// These four collections hold join-entity rows rather than the linked records themselves.
		/// For example, a quote is reached through each SalesQuoteSalesOrder's SalesQuote
		/// navigation.
		/// </summary>
		public virtual ICollection<SalesOrderPayment> SalesOrderPayments { get; set; }

		public virtual ICollection<SalesOrderSalesInvoice> AssociatedSalesInvoices { get; set; }

		public virtual ICollection<SalesOrderPurchaseOrder> AssociatedPurchaseOrders { get; set; }

		public virtual ICollection<SalesQuoteSalesOrder> AssociatedSalesQuotes { get; set; }
	}
}
