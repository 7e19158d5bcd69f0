/*
 * Maps a sales invoice to the Invoicing.SalesInvoice table. It holds identity and audit columns,
 * decimal(18,4) subtotal, total and balance columns, and nullable foreign keys to status, type,
 * user, account and ship option. It also holds billing and shipping contacts and collections of
 * attributes, items, applied discounts, notes and sales-order links. The amounts are stored
 * exactly as set: nothing here adds the subtotals into Total or derives BalanceDue, so whatever
 * fills them must keep them consistent. The constructor gives every collection an empty HashSet,
 * and each virtual collection property reads and writes its own private field, so a new invoice
 * can take child rows before it is saved.
 */
namespace MileTro.DataModel
{
	using System.Collections.Generic;
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// Class SalesInvoice
	/// Implements the <see cref="ISalesInvoice" />
	/// </summary>
	/// <seealso cref="ISalesInvoice" />
	[Table("Invoicing.SalesInvoice")]
	public class SalesInvoice : ISalesInvoice
	{
		/// <summary>
		/// Backing fields for the five collection properties; each is created in the constructor
		/// and exposed unchanged by its property.
		/// </summary>
		private ICollection<SalesInvoiceAttribute> attributes;
		private ICollection<SalesInvoiceItem> salesItems;
		private ICollection<AppliedSalesInvoiceDiscount> discounts;
		private ICollection<Note> notes;
		/// <summary>
		/// Holds SalesOrderSalesInvoice entries rather than sales orders themselves, so an invoice
		/// reaches its orders through these entries.
		/// </summary>
		private ICollection<SalesOrderSalesInvoice> associatedSalesOrders;

		/// <summary>
		/// Initializes a new instance of the <see cref="SalesInvoice"/> class.
		/// </summary>
		public SalesInvoice()
		{
			// Every collection starts empty rather than null, so code can call Add or iterate on a
			// fresh invoice. The five assignments are independent, so their order does not matter.
			this.salesItems = new HashSet<SalesInvoiceItem>();
			this.discounts = new HashSet<AppliedSalesInvoiceDiscount>();
			this.attributes = new HashSet<SalesInvoiceAttribute>();
			this.notes = new HashSet<Note>();
			this.associatedSalesOrders = new HashSet<SalesOrderSalesInvoice>();
		}

		#region IBaseDataModel
		/// <inheritdoc />
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		/// <inheritdoc />
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }
		/// <inheritdoc />
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }
		/// <inheritdoc />
		[Column(TypeName = "smalldatetime")]
		[Index]
		public DateTime? UpdatedDate { get; set; }
		/// <inheritdoc />
		[Index]
		public bool Active { get; set; }
		#endregion

		#region ISalesCollectionBase
		/// <inheritdoc />
		[Column(TypeName = "smalldatetime")]
		public DateTime? DueDate { get; set; }

		/// <inheritdoc />
		[DecimalPrecision(18, 4)]
		public decimal SubtotalItems { get; set; }
		/// <inheritdoc />
		[DecimalPrecision(18, 4)]
		public decimal SubtotalShipping { get; set; }
		/// <inheritdoc />
		[DecimalPrecision(18, 4)]
		public decimal SubtotalTaxes { get; set; }
		/// <inheritdoc />
		[DecimalPrecision(18, 4)]
		public decimal SubtotalFees { get; set; }
		/// <inheritdoc />
		[DecimalPrecision(18, 4)]
		public decimal SubtotalHandling { get; set; }
		/// <inheritdoc />
		[DecimalPrecision(18, 4)]
		public decimal SubtotalDiscounts { get; set; }
		/// <inheritdoc />
		[DecimalPrecision(18, 4)]
		public decimal Total { get; set; }
		/// <inheritdoc />
		public string AccountKey { get; set; }

		/// <inheritdoc />
		public bool? ShippingSameAsBilling { get; set; }
		/// <inheritdoc />
		public int? BillingContactID { get; set; }
		/// <inheritdoc />
		public virtual Contact BillingContact { get; set; }
		/// <inheritdoc />
		public int? ShippingContactID { get; set; }
		/// <inheritdoc />
		public virtual Contact ShippingContact { get; set; }
		#endregion

		#region IHaveANullableStatusBase
		/// <inheritdoc />
		[InverseProperty("ID")]
		[ForeignKey("Status")]
		public int? StatusID { get; set; }
		/// <inheritdoc />
		public virtual SalesInvoiceStatus Status { get; set; }
		/// <inheritdoc />
		public string StatusKey { get; set; }
		#endregion

		#region IHaveANullableTypeBase
		/// <inheritdoc />
		[InverseProperty("ID")]
		[ForeignKey("Type")]
		public int? TypeID { get; set; }
		/// <inheritdoc />
		public virtual SalesInvoiceType Type { get; set; }
		/// <inheritdoc />
		public string TypeKey { get; set; }
		#endregion

		#region IHaveANullableUserBase
		/// <inheritdoc />
		[InverseProperty("ID")]
		[ForeignKey("User")]
		public int? UserID { get; set; }
		/// <inheritdoc />
		public virtual User User { get; set; }
		#endregion
		#region IHaveANullableAccountBase
		/// <inheritdoc />
		[InverseProperty("ID")]
		[ForeignKey("Account")]
		public int? AccountID { get; set; }
		/// <inheritdoc />
		public virtual Account Account { get; set; }
		#endregion

		#region ISalesCollectionBase
		/// <inheritdoc />
		public virtual ICollection<SalesInvoiceAttribute> Attributes
		{
			// Getters return the field with no null guard, so assigning null through a setter
			// makes later reads return null.
			get { return this.attributes; }
			set { this.attributes = value; }
		}
		/// <inheritdoc />
		public virtual ICollection<SalesInvoiceItem> SalesItems
		{
			// Replacing or changing the items does not update SubtotalItems or Total, which are
			// separate stored columns.
			get { return this.salesItems; }
			set { this.salesItems = value; }
		}
		/// <inheritdoc />
		public virtual ICollection<AppliedSalesInvoiceDiscount> Discounts
		{
			// Likewise, changing the applied discounts leaves SubtotalDiscounts untouched.
			get { return this.discounts; }
			set { this.discounts = value; }
		}
		/// <inheritdoc />
		public virtual ICollection<Note> Notes
		{
			// Notes follows the same pattern: it is the set created in the constructor unless the
			// setter replaces it.
			get { return this.notes; }
			set { this.notes = value; }
		}
		#endregion

		#region ISalesInvoice

		/// <summary>
		/// Gets or sets the balance due.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal? BalanceDue { get; set; }
		#endregion

		#region ShipOption
		/// <summary>
		/// Gets or sets the id of the ShipOption.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("ShipOption")]
		public int? ShipOptionID { get; set; }
		/// <summary>
		/// Gets or sets the ShipOption.
		/// </summary>
		public virtual ShipOption ShipOption { get; set; }
		#endregion

		/// <summary>
		/// Gets or sets a collection of SalesOrders associated to this invoice.
		/// </summary>
		public virtual ICollection<SalesOrderSalesInvoice> AssociatedSalesOrders
		{
			// Returns the set made in the constructor unless it was replaced through the setter.
			get { return this.associatedSalesOrders; }
			set { this.associatedSalesOrders = value; }
		}
	}
}
