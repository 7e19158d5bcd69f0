/*
 * Models a purchase order placed with an optional vendor, with money subtotals and total, billing
 * and shipping contacts, receipt dates, delivery terms, carrier and destination inventory
 * location. The constructor starts its attribute, note, item, discount and linked-sales-order
 * collections empty, so a new order can be filled before it is saved. Sales orders connect through
 * SalesOrderPurchaseOrder rows, the same join entity that SalesOrder.AssociatedPurchaseOrders
 * uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Purchasing.PurchaseOrder")]
	public class PurchaseOrder : IPurchaseOrder
	{
		public PurchaseOrder()
		{
			Attributes = new HashSet<PurchaseOrderAttribute>();
			Notes = new HashSet<Note>();
			SalesItems = new HashSet<PurchaseOrderItem>();
			Discounts = new HashSet<AppliedPurchaseOrderDiscount>();
			AssociatedSalesOrders = new HashSet<SalesOrderPurchaseOrder>();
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

		public virtual ICollection<PurchaseOrderAttribute> Attributes { get; set; }

		[ForeignKey("Type")]
		public int? TypeID { get; set; }
		public virtual PurchaseOrderType Type { get; set; }

		[ForeignKey("Status")]
		public int? StatusID { get; set; }
		public virtual PurchaseOrderStatus Status { get; set; }

		public virtual ICollection<Note> Notes { get; set; }

		public DateTime? DueDate { get; set; }

		/// <summary>
		/// The six subtotals and Total are non-nullable decimals that default to 0 and are stored
		/// independently. Nothing in this class derives Total from the subtotals, so code that
		/// changes a subtotal has to update Total as well.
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

		/// <summary>
		/// StatusKey and TypeKey are strings kept beside StatusID and TypeID, and AccountKey sits
		/// beside AccountID; no code here keeps each key in step with its ID.
		/// </summary>
		[StringLength(128)]
		[StringIsUnicode(false)]
		public string StatusKey { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		public string TypeKey { get; set; }

		[ForeignKey("User")]
		public int? UserID { get; set; }
		public virtual User User { get; set; }

		/// <summary>
		/// The ForeignKey attribute pairs AccountID with the Account navigation by name, so the
		/// AccountKey declared between them does not affect the mapping.
		/// </summary>
		[ForeignKey("Account")]
		public int? AccountID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		public string AccountKey { get; set; }

		public virtual Account Account { get; set; }

		public virtual ICollection<PurchaseOrderItem> SalesItems { get; set; }

		public virtual ICollection<AppliedPurchaseOrderDiscount> Discounts { get; set; }

		public DateTime? ReleaseDate { get; set; }

		public DateTime? EstimatedReceiptDate { get; set; }

		public DateTime? ActualReceiptDate { get; set; }

		[ForeignKey("FreeOnBoard")]
		public int? FreeOnBoardID { get; set; }
		public virtual FreeOnBoard FreeOnBoard { get; set; }

		[ForeignKey("InventoryLocation")]
		public int? InventoryLocationID { get; set; }
		public virtual InventoryLocation InventoryLocation { get; set; }

		[ForeignKey("ShipCarrier")]
		public int? ShipCarrierID { get; set; }
		public virtual ShipCarrier ShipCarrier { get; set; }

		/// <summary>
		/// ShipToID and TermsID have no ForeignKey attribute or navigation, so they are stored as
		/// plain numbers with no relationship declared here.
		/// </summary>
		public int? ShipToID { get; set; }

		public int? TermsID { get; set; }

		[ForeignKey("Vendor")]
		public int? VendorID { get; set; }
		public virtual Vendor Vendor { get; set; }

		public virtual ICollection<SalesOrderPurchaseOrder> AssociatedSalesOrders { get; set; }
	}
}
