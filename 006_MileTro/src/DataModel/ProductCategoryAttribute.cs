/*
 * Attaches one AttributeValue to a ProductCategory link, stored in
 * Products.ProductCategoryAttribute. MasterID points back to the owning ProductCategory, whose
 * Attributes collection holds these rows.
 */
namespace MileTro.DataModel
{
	#region using
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	#endregion

	[Table("Products.ProductCategoryAttribute")]
	public class ProductCategoryAttribute : IProductCategoryAttribute
	{
		#region Generated Code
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
		#endregion

		#region Synthetic Properties
		public int? SortOrder { get; set; }
		#endregion

		#region Navigation Properties
		[InverseProperty("ID")]
		[ForeignKey("AttributeValue")]
		public int AttributeValueID { get; set; }

		[ForceMapListing]
		public virtual AttributeValue AttributeValue { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }

		public virtual ProductCategory Master { get; set; }
		#endregion
		#endregion
	}
}
