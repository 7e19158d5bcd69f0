/*
 * Records one discount applied to a patient case as a row in Discounts.PatientCaseDiscounts, with
 * the amount taken off held in DiscountTotal. Each row ties two required links together.
 * DiscountID points at the Discount being applied, and MasterID points at the PatientCase
 * receiving it. Each key is paired with its virtual navigation property through ForeignKey. Both
 * keys are non-nullable ints, so a row cannot be saved without both parents.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Discounts.PatientCaseDiscounts")]
	public class AppliedPatientCaseDiscount : IAppliedPatientCaseDiscount
	{
		// IBase

		[Key,DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Discounts.PatientCaseDiscounts.PatientCaseDiscountID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Discounts.PatientCaseDiscounts.CustomKey (length: 128)
		/// <summary>
		/// smalldatetime keeps only minutes, so a CreatedDate of 10:15:29 is stored as 10:15 and
		/// one of 10:15:30 as 10:16. Values outside its range, such as default(DateTime), cannot be
		/// stored.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Discounts.PatientCaseDiscounts.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Discounts.PatientCaseDiscounts.UpdatedDate
		[Index]
		public bool Active { get; set; } // Discounts.PatientCaseDiscounts.Active

		// IAppliedDiscountBase

		public decimal DiscountTotal { get; set; } // Discounts.PatientCaseDiscounts.DiscountTotal

		[InverseProperty(nameof(Discount.ID))]
		[ForeignKey(nameof(Discount))]
		public int DiscountID { get; set; } // Discounts.PatientCaseDiscounts.DiscountID
		public virtual Discount Discount { get; set; } // FK_CaseItemDiscounts_Discount_Discounts

		// IHaveMasterBase

		[InverseProperty(nameof(PatientCase.ID))]
		[ForeignKey(nameof(Master))]
		public int MasterID { get; set; } // Discounts.PatientCaseDiscounts.PatientCaseID
		public virtual PatientCase Master { get; set; } // FK_PatientCaseDiscounts_PatientCase_PatientCaseID
	}
}
