/*
 * Records that a Company carries a Product. Each row joins one company to one product through two
 * required foreign keys and owns a set of CompanyProductAttribute rows that hold that company's
 * attribute values for the product.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Companies.CompanyProduct")]
	public class CompanyProduct : Interfaces.DataModel.ICompanyProduct
	{
		public CompanyProduct()
		{
			// Starting with an empty set lets attributes be added to a new CompanyProduct before
			// saving, and a HashSet ignores a second add of the same object.
			attributes = new HashSet<CompanyProductAttribute>();
		}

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

		[InverseProperty("ID")]
		[ForeignKey("Company")]
		public int CompanyID { get; set; }
		public virtual Company Company { get; set; }
		[InverseProperty("ID")]
		[ForeignKey("Product")]
		public int ProductID { get; set; }
		public virtual Product Product { get; set; }
		private ICollection<CompanyProductAttribute> attributes;
		public virtual ICollection<CompanyProductAttribute> Attributes
		{
			get { return attributes; }
			set
			{
				attributes = value;
			}
		}
	}
}
