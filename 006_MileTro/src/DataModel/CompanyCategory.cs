/*
 * Links a company to a category in Companies.CompanyCategory and owns the CompanyCategoryAttribute
 * rows that refine that link. It mirrors ProductCategory for products but has no JSON attribute
 * copy.
 */
namespace MileTro.DataModel
{
	#region using
	using Interfaces.DataModel;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	#endregion

	[Table("Companies.CompanyCategory")]
	public class CompanyCategory : ICompanyCategory
	{
		#region Generated Code
		#region Constructors
		public CompanyCategory()
		{
			// Empty set, so Attributes is non-null on new instances; Entity Framework fills it
			// when loading.
			this.attributes = new HashSet<CompanyCategoryAttribute>();
		}
		#endregion

		#region Primitive Properties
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

		public int? SortOrder { get; set; }
		#endregion

		#region Navigation Properties
		public virtual ICollection<CompanyCategoryAttribute> Attributes
		{
			get { return attributes; }
			set { attributes = value; }
		}

		[InverseProperty("ID")]
		[ForeignKey("Category")]
		public int CategoryID { get; set; }

		public virtual Category Category { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Company")]
		public int CompanyID { get; set; }

		public virtual Company Company { get; set; }
		#endregion
		#endregion

		private ICollection<CompanyCategoryAttribute> attributes;
	}
}
