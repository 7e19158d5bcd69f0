/*
 * Records one discount applied to a single patient case item, stored in
 * Discounts.PatientCaseItemDiscounts with the amount in DiscountTotal. DiscountID and MasterID are
 * the required foreign keys behind the Discount and Master navigation properties. Because
 * DiscountID carries no unique index, the same Discount can be applied to many items, each with
 * its own total. The shape matches the case-level and invoice-level discount entities and differs
 * only in table and in the type of Master.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Discounts.PatientCaseItemDiscounts")]
	public class AppliedPatientCaseItemDiscount : IAppliedPatientCaseItemDiscount
	{
		// IBase

		[Key,DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Discounts.PatientCaseItemDiscounts.PatientCaseItemDiscountID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Discounts.PatientCaseItemDiscounts.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Discounts.PatientCaseItemDiscounts.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Discounts.PatientCaseItemDiscounts.UpdatedDate
		[Index]
		public bool Active { get; set; } // Discounts.PatientCaseItemDiscounts.Active

		// IAppliedDiscountBase

		public decimal DiscountTotal { get; set; } // Discounts.PatientCaseItemDiscounts.DiscountTotal

		[InverseProperty(nameof(Discount.ID))]
		[ForeignKey(nameof(Discount))]
		public int DiscountID { get; set; } // Discounts.PatientCaseItemDiscounts.DiscountID
		public virtual Discount Discount { get; set; } // FK_CaseItemDiscounts_Discount_Discounts

		// IHaveMasterBase

		[InverseProperty(nameof(PatientCaseItem.ID))]
		[ForeignKey(nameof(Master))]
		public int MasterID { get; set; } // Discounts.PatientCaseItemDiscounts.PatientCaseItemID
		/// <summary>
		/// Virtual so Entity Framework can override it in a proxy and load the PatientCaseItem on
		/// first access when lazy loading is enabled; setting MasterID alone is enough to store the
		/// link.
		/// </summary>
		public virtual PatientCaseItem Master { get; set; } // FK_PatientCaseItemDiscount_PatientCaseItem_PatientCaseItemID
	}
}
