/*
 * Maps a sales quote for Entity Framework: identity and audit columns, six money subtotals plus
 * Total and BalanceDue, nullable links to contacts, status, type, user, account and ship option,
 * and child collections for items, discounts, attributes, notes and sales-order links. The amounts
 * are stored side by side, and nothing here derives Total from the subtotals, so code that writes
 * them must keep them in step.
 */
namespace MileTro.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using Interfaces.DataModel;

	[Table("Quoting.SalesQuote")]
	public class SalesQuote : ISalesQuote
	{
		#region Constructors
		/// <summary>
		/// Every child collection starts as an empty HashSet, so children can be added to a new
		/// quote without a null check. The setters can still swap in another collection, or null.
		/// </summary>
		public SalesQuote() : base()
		{
			salesItems = new HashSet<SalesQuoteItem>();
			discounts = new HashSet<AppliedSalesQuoteDiscount>();
			attributes = new HashSet<SalesQuoteAttribute>();
			notes = new HashSet<Note>();
			associatedSalesOrders = new HashSet<SalesQuoteSalesOrder>();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Identity column: the database assigns ID on insert, so a new quote reads 0 until it is
		/// saved.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[System.ComponentModel.DataAnnotations.StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// smalldatetime covers 1900-01-01 through 2079-06-06 to the minute. CreatedDate is not
		/// nullable and defaults to 0001-01-01, which is below that range, so it must be set before
		/// saving.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime? DueDate { get; set; }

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

		public string AccountKey { get; set; }
		public bool? ShippingSameAsBilling { get; set; }
		/// <summary>
		/// The contact links are nullable, so a quote may have no billing or shipping contact.
		/// ShippingSameAsBilling is a separate nullable flag that this class does not apply to
		/// those links.
		/// </summary>
		public int? BillingContactID { get; set; }
		public virtual Contact BillingContact { get; set; }
		public int? ShippingContactID { get; set; }
		public virtual Contact ShippingContact { get; set; }
		/// <summary>
		/// ForeignKey names the Status navigation, pairing this column with it. StatusKey is a
		/// separate string column that nothing here ties to StatusID, and TypeID and TypeKey below
		/// follow the same pattern.
		/// </summary>
		[InverseProperty(nameof(DataModel.SalesQuoteStatus.ID))]
		[ForeignKey(nameof(Status))]
		public int? StatusID { get; set; }
		[ForceMapLite]
		public virtual SalesQuoteStatus Status { get; set; }
		public string StatusKey { get; set; }
		[InverseProperty(nameof(DataModel.SalesQuoteType.ID))]
		[ForeignKey(nameof(Type))]
		public int? TypeID { get; set; }

		[ForceMapLite]
		public virtual SalesQuoteType Type { get; set; }
		public string TypeKey { get; set; }
		[InverseProperty(nameof(DataModel.User.ID))]
		[ForeignKey(nameof(User))]
		public int? UserID { get; set; }
		public virtual User User { get; set; }
		[InverseProperty(nameof(DataModel.Account.ID))]
		[ForeignKey(nameof(Account))]
		public int? AccountID { get; set; }
		public virtual Account Account { get; set; }

		private ICollection<SalesQuoteAttribute> attributes;
		public virtual ICollection<SalesQuoteAttribute> Attributes
		{
			get { return attributes; }
			set { attributes = value; }
		}

		private ICollection<SalesQuoteItem> salesItems;
		public virtual ICollection<SalesQuoteItem> SalesItems
		{
			get { return salesItems; }
			set { salesItems = value; }
		}

		private ICollection<AppliedSalesQuoteDiscount> discounts;
		public virtual ICollection<AppliedSalesQuoteDiscount> Discounts
		{
			get { return discounts; }
			set { discounts = value; }
		}

		private ICollection<Note> notes;
		public virtual ICollection<Note> Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		[DecimalPrecision(18, 4)]
		public decimal? BalanceDue { get; set; }

		[InverseProperty(nameof(ShipOption.ID))]
		[ForeignKey(nameof(ShipOption))]
		public int? ShipOptionID { get; set; }
		public virtual ShipOption ShipOption { get; set; }

		private ICollection<SalesQuoteSalesOrder> associatedSalesOrders;
		public virtual ICollection<SalesQuoteSalesOrder> AssociatedSalesOrders
		{
			get { return associatedSalesOrders; }
			set { associatedSalesOrders = value; }
		}

		#endregion
	}
}
