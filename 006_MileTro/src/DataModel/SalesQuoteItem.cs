/*
 * Maps one line of a sales quote for Entity Framework: name, description, quantities, SKU, unit
 * prices and unit of measure. It links to its quote, product, alternate product, user, status and
 * vendor product, and holds child collections of attributes, applied discounts and variations. The
 * constructor gives each collection an empty set, so children can be added before the first save.
 */
namespace MileTro.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Interfaces.DataModel;

	[Table("Quoting.SalesQuoteItem")]
	public class SalesQuoteItem : ISalesQuoteItem
	{
		#region Constructors
		public SalesQuoteItem() : base()
		{
			attributes = new HashSet<SalesQuoteItemAttribute>();
			discounts = new HashSet<AppliedSalesQuoteItemDiscount>();
			variations = new HashSet<SalesQuoteItemVariation>();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Identity column: the database assigns ID on insert, so a new item reads 0 until saved.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// smalldatetime only holds 1900-01-01 to 2079-06-06. The non-nullable CreatedDate defaults
		/// to 0001-01-01, so it must be set before saving.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		/// <summary>
		/// Quantity and UnitCorePrice are required, while QuantityBackOrdered and UnitSoldPrice are
		/// nullable, so null there means no value rather than zero.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal Quantity { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? QuantityBackOrdered { get; set; }

		[StringLength(1000)]
		[StringIsUnicode(false)]
		public string Sku { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal UnitCorePrice { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? UnitSoldPrice { get; set; }

		[StringLength(100)]
		[StringIsUnicode(false)]
		public string UnitOfMeasure { get; set; }

		/// <summary>
		/// ProductID and AltProductID both point at Product. Each ForeignKey attribute names its
		/// own navigation, so the two relations stay separate.
		/// </summary>
		[InverseProperty(nameof(Product.ID))]
		[ForeignKey(nameof(Product))]
		public int? ProductID { get; set; }

		public virtual Product Product { get; set; }

		[InverseProperty(nameof(Product.ID))]
		[ForeignKey(nameof(AltProduct))]
		public int? AltProductID { get; set; }

		public virtual Product AltProduct { get; set; }

		[InverseProperty(nameof(User.ID))]
		[ForeignKey(nameof(User))]
		public int? UserID { get; set; }

		public virtual User User { get; set; }

		/// <summary>
		/// MasterID is not nullable, so every item must belong to a quote. Status, vendor product,
		/// user and both products stay optional.
		/// </summary>
		[InverseProperty(nameof(SalesQuote.ID))]
		[ForeignKey(nameof(Master))]
		public int MasterID { get; set; }

		public virtual SalesQuote Master { get; set; }

		[InverseProperty(nameof(SalesQuoteItemStatus.ID))]
		[ForeignKey(nameof(Status))]
		public int? StatusID { get; set; }
		public virtual SalesQuoteItemStatus Status { get; set; }

		[InverseProperty(nameof(VendorProduct.ID))]
		[ForeignKey(nameof(VendorProduct))]
		public int? VendorProductID { get; set; }
		public virtual VendorProduct VendorProduct { get; set; }

		private ICollection<SalesQuoteItemAttribute> attributes;
		public virtual ICollection<SalesQuoteItemAttribute> Attributes
		{
			get { return attributes; }
			set { attributes = value; }
		}

		private ICollection<AppliedSalesQuoteItemDiscount> discounts;
		public virtual ICollection<AppliedSalesQuoteItemDiscount> Discounts
		{
			get { return discounts; }
			set { discounts = value; }
		}

		private ICollection<SalesQuoteItemVariation> variations;
		public virtual ICollection<SalesQuoteItemVariation> Variations
		{
			get { return variations; }
			set { variations = value; }
		}

		[StringLength(100)]
		[StringIsUnicode(false)]
		public string TrackingNumber { get; set; }
		#endregion
	}
}
