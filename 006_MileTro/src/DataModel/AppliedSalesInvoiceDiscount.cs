/*
 * Records one discount applied to a sales invoice as a row in Discounts.SalesInvoiceDiscounts.
 * Each row joins a Discount, through DiscountID, to the SalesInvoice it reduces, through MasterID,
 * and stores the amount in DiscountTotal. Both foreign keys are non-nullable, so Entity Framework
 * treats both relationships as required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Discounts.SalesInvoiceDiscounts")]
	public class AppliedSalesInvoiceDiscount : IAppliedSalesInvoiceDiscount
	{
		// IBase

		[Key,DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Discounts.SalesInvoiceDiscounts.SalesInvoiceDiscountID (Primary key)
		/// <summary>
		/// CustomKey is capped at 128 characters and indexed for lookups. The index is not unique,
		/// so two rows may share the same key.
		/// </summary>
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Discounts.SalesInvoiceDiscounts.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Discounts.SalesInvoiceDiscounts.CreatedDate
		/// <summary>
		/// UpdatedDate is nullable, so a row that has never been updated can hold null here while
		/// CreatedDate always carries a value.
		/// </summary>
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Discounts.SalesInvoiceDiscounts.UpdatedDate
		[Index]
		public bool Active { get; set; } // Discounts.SalesInvoiceDiscounts.Active

		// IAppliedDiscountBase

		public decimal DiscountTotal { get; set; } // Discounts.SalesInvoiceDiscounts.DiscountTotal

		[InverseProperty(nameof(Discount.ID))]
		[ForeignKey(nameof(Discount))]
		public int DiscountID { get; set; } // Discounts.SalesInvoiceDiscounts.DiscountID
		public virtual Discount Discount { get; set; } // FK_CaseItemDiscounts_Discount_Discounts

		// IHaveMasterBase

		[InverseProperty(nameof(SalesInvoice.ID))]
		[ForeignKey(nameof(Master))]
		public int MasterID { get; set; } // Discounts.SalesInvoiceDiscounts.SalesInvoiceID
		public virtual SalesInvoice Master { get; set; } // FK_SaleInvoiceDiscounts_SaleInvoice_SaleInvoiceID
	}
}
