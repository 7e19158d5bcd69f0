/*
 * Maps a company skill to the Companies.CompanySkill table with Entity Framework, alongside its
 * key, name, description, dates and active flag. Skills form a tree inside that one table.
 * ParentID points at another skill row, and Parent and Children walk that link in both directions.
 * CompanySkillRatings holds the ratings whose CompanySkillID refers to this skill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Diagnostics.CodeAnalysis;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Companies.CompanySkill")]
	public class CompanySkill : ICompanySkill
	{
		/// <summary>
		/// Both collections start as empty sets, so a newly constructed skill can take children or
		/// ratings before Entity Framework ever loads or saves it.
		/// </summary>
		public CompanySkill()
		{
			// children
			children = new HashSet<CompanySkill>();

			// 1->M
			companySkillRatings = new HashSet<CompanySkillRating>();
		}

		#region Simple Properties

		// ICompanySkill
		[Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]public string CustomKey { get; set; }

		/// <summary>
		/// SQL Server smalldatetime keeps minutes only and covers 1900 through 2079, so a
		/// CreatedDate left at its default cannot be stored.
		/// </summary>
		[Column(TypeName = "smalldatetime")]public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]public DateTime? UpdatedDate { get; set; }

		[Index]public Boolean Active { get; set; }

		// INameable
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false)]
		[DontMapListing]public string Description { get; set; }

		#endregion

		#region Parent/Child Properties

		// IHaveAParent
		[InverseProperty("ID")]
		[ForeignKey("Parent")]
		public int? ParentID { get; set; }

		/// <summary>
		/// Null for a top-level skill, which matches a null ParentID.
		/// </summary>
		public virtual CompanySkill Parent { get; set; }

		public virtual ICollection<CompanySkill> Children
		{
			get { return children; }
			set { children = value; }
		}
		private ICollection<CompanySkill> children;

		#endregion

		#region Relationships

		// 1->M
		public virtual ICollection<CompanySkillRating> CompanySkillRatings
		{
			get { return companySkillRatings; }
			set { companySkillRatings = value; }
		}
		private ICollection<CompanySkillRating> companySkillRatings;

		#endregion

	}
}
