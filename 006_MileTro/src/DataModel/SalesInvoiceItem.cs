/*
 * Maps one line of a sales invoice: what was sold (a product, an alternate product, a vendor
 * product and a SKU), how many units, the unit core and sold prices and the unit of measure. Each
 * line must belong to a SalesInvoice and may carry a status and a user. It owns three child
 * collections, attributes, applied discounts and variations, which the constructor starts as empty
 * HashSets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Invoicing.SalesInvoiceItem")]
	public class SalesInvoiceItem : ISalesInvoiceItem
	{
		private ICollection<SalesInvoiceItemAttribute> attributes;
		private ICollection<AppliedSalesInvoiceItemDiscount> discounts;
		private ICollection<SalesInvoiceItemVariation> variations;

		public SalesInvoiceItem()
		{
			attributes = new HashSet<SalesInvoiceItemAttribute>();
			discounts = new HashSet<AppliedSalesInvoiceItemDiscount>();
			variations = new HashSet<SalesInvoiceItemVariation>();
		}

		//basic properties
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128), StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[DontMapListing]
		[Index]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[StringLength(256), StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false), DontMapListing]
		public string Description { get; set; }

		/// <summary>
		/// Quantity and the price columns are declared with precision 18 and scale 4, giving four
		/// decimal places, so 19.9999 fits exactly while 1.23456 does not.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal Quantity { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? QuantityBackOrdered { get; set; }

		[StringLength(1000), StringIsUnicode(false)]
		public string Sku { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal UnitCorePrice { get; set; }

		/// <summary>
		/// UnitSoldPrice is nullable, unlike UnitCorePrice, so a line can exist with only the core
		/// price recorded.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal? UnitSoldPrice { get; set; }

		[StringLength(100), StringIsUnicode(false)]
		public string UnitOfMeasure { get; set; }

		//foreign keys

		//ISalesInvoiceItem keys
		[ForeignKey("Product")]
		[InverseProperty("ID")]
		public int? ProductID { get; set; }

		public virtual Product Product { get; set; }

		/// <summary>
		/// AltProduct is a second, optional reference into the same Product table, kept in its own
		/// key column apart from ProductID.
		/// </summary>
		[ForeignKey("AltProduct")]
		[InverseProperty("ID")]
		public int? AltProductID { get; set; }

		public virtual Product AltProduct { get; set; }

		[ForeignKey("User")]
		[InverseProperty("ID")]
		public int? UserID { get; set; }

		public virtual User User { get; set; }

		//object navigation properties
		[ForeignKey("Master")]
		[InverseProperty("ID")]
		public int MasterID { get; set; }

		/// <summary>
		/// Master is the invoice this line belongs to; its key MasterID is non-nullable, so the
		/// relationship is required.
		/// </summary>
		public virtual SalesInvoice Master { get; set; }

		[ForeignKey("Status")]
		[InverseProperty("ID")]
		public int? StatusID { get; set; }

		public virtual SalesInvoiceItemStatus Status { get; set; }

		[ForeignKey("VendorProduct")]
		[InverseProperty("ID")]
		public int? VendorProductID { get; set; }

		public virtual VendorProduct VendorProduct { get; set; }

		//Collections
		public virtual ICollection<SalesInvoiceItemAttribute> Attributes
		{
			get { return attributes; }
			set { attributes = value; }
		}

		public virtual ICollection<AppliedSalesInvoiceItemDiscount> Discounts
		{
			get { return discounts; }
			set { discounts = value; }
		}

		public virtual ICollection<SalesInvoiceItemVariation> Variations
		{
			get { return variations; }
			set { variations = value; }
		}
	}
}
