/*
 * Links a Category, the Master, to one AttributeValue, so a category can carry several attribute
 * values, each with its own order and active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Categories.CategoryAttribute")]
	public class CategoryAttribute : Interfaces.DataModel.ICategoryAttribute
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

		/// <summary>
		/// Both keys are non-nullable ints, so every row must point at an existing attribute value
		/// and an existing category.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("AttributeValue")]
		public int AttributeValueID { get; set; }
		[ForceMapListing]
		public virtual AttributeValue AttributeValue { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }
		public virtual Category Master { get; set; }
	}
}
