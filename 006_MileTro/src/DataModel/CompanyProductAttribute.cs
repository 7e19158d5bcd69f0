/*
 * Attaches one AttributeValue to a CompanyProduct, the Master, with a sort order and an active
 * flag, so each company can give its own attribute values to a product it carries.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Companies.CompanyProductAttribute")]
	public class CompanyProductAttribute : Interfaces.DataModel.ICompanyProductAttribute
	{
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

		[InverseProperty("ID")]
		[ForeignKey("AttributeValue")]
		public int AttributeValueID { get; set; }
		[ForceMapListing]
		public virtual AttributeValue AttributeValue { get; set; }

		/// <summary>
		/// MasterID points to the owning CompanyProduct, whose Attributes collection lists these
		/// rows.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }
		public virtual CompanyProduct Master { get; set; }
	}
}
