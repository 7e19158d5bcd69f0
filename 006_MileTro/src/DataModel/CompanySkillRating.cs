/*
 * Maps one rating of a company skill to the Companies.CompanySkillRating table with Entity
 * Framework. Each row links a company, the rated skill, a rating contact and a review, each
 * through a foreign key property paired with a virtual navigation property. CompanyID,
 * CompanySkillID and ReviewID are non-nullable, so a rating needs all three. A null RateContactID
 * leaves the rating without a contact.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Diagnostics.CodeAnalysis;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Companies.CompanySkillRating")]
	public class CompanySkillRating : ICompanySkillRating
	{
		#region Simple Properties

		// ICompanySkillRating
		[Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]public string CustomKey { get; set; }

		/// <summary>
		/// SQL Server smalldatetime keeps minutes only and covers 1900 through 2079, so a
		/// CreatedDate left at its default cannot be saved.
		/// </summary>
		[Column(TypeName = "smalldatetime")]public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]public DateTime? UpdatedDate { get; set; }

		[Index]public Boolean Active { get; set; }

		#endregion

		#region M->1 Relationships

		// N->1
		[InverseProperty("ID")]
		[ForeignKey("Company")]
		
		public int CompanyID { get; set; }

		/// <summary>
		/// This is the "One", or the Principal, of the M->1
		/// </summary>
		public virtual Company Company { get; set; }


		// N->1
		[InverseProperty("ID")]
    [ForeignKey("CompanySkill")]
		
		public int CompanySkillID { get; set; }

	    /// <summary>
		///  This is the "One", or the Principal, of the M->1
		/// </summary>
		public virtual CompanySkill CompanySkill { get; set; }


		// N->1
		[InverseProperty("ID")]
		[ForeignKey("RateContact")]
		public int? RateContactID { get; set; }

		/// <summary>
		/// This is the "One", or the Principal, of the M->1
		/// </summary>
		public virtual Contact RateContact { get; set; }


		// N->1
		[InverseProperty("ID")]
		[ForeignKey("Review")]
	    public int ReviewID { get; set; }
		/// <summary>
		/// This is the "One", or the Principal, of the M->1
		/// </summary>
		public virtual Review Review { get; set; }


		#endregion
	}
}
