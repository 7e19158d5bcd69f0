/*
 * Ties a stored File to a Product in Products.ProductFile, adding its own display name,
 * description and SEO fields, plus an access type and a sort order. The Product and File
 * navigations are resolved through the two required foreign keys.
 */
namespace MileTro.DataModel
{
	#region using
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	#endregion

	[Table("Products.ProductFile")]
	public class ProductFile : IProductFile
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

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		/// <summary>
		/// No StringLength is set, unlike the other text columns here, so this column has no length
		/// cap from these attributes.
		/// </summary>
		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		[StringLength(512)]
		[StringIsUnicode(false)]
		[DontMapListing]
		public string SeoKeywords { get; set; }

		[StringLength(512)]
		[StringIsUnicode(false)]
		public string SeoUrl { get; set; }

		/// <summary>
		/// StringLength also serves as validation, so a title over 75 characters fails Entity
		/// Framework validation on save.
		/// </summary>
		[StringLength(75)]
		[StringIsUnicode(false)]
		[DontMapListing]
		public string SeoPageTitle { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		[DontMapListing]
		public string SeoDescription { get; set; }

		[StringLength(512)]
		[StringIsUnicode(false)]
		[DontMapListing]
		public string SeoMetaData { get; set; }
		#endregion

		#region Synthetic Properties
		/// <summary>
		/// Plain int with no ForeignKey attribute and no navigation, so no relation is declared for
		/// it here.
		/// </summary>
		public int FileAccessTypeID { get; set; }
		public int? SortOrder { get; set; }
		#endregion

		#region Navigation Properties
		[InverseProperty("ID")]
		[ForeignKey("Product")]
		public int ProductID { get; set; }

		public virtual Product Product { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("File")]
		public int FileID { get; set; }

		public virtual File File { get; set; }
		#endregion
		#endregion
	}
}
