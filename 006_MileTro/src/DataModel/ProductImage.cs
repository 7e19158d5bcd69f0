/*
 * Joins a Product to an image entry in Library through Products.ProductImage, with an Active flag
 * and an IsPrimary marker.
 */
namespace MileTro.DataModel
{
	#region using
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	#endregion

	[Table("Products.ProductImage")]
	public class ProductImage : IProductImage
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

		/// <summary>
		/// Nothing in this entity keeps a product to a single row with IsPrimary set.
		/// </summary>
		public bool IsPrimary { get; set; }
		#endregion

		#region Navigation Properties
		[InverseProperty("ID")]
		[ForeignKey("Product")]
		public int ProductID { get; set; }

		public virtual Product Product { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Library")]
		public int LibraryID { get; set; }

		[ForceMapLite]
		public virtual Library Library { get; set; }
		#endregion
		#endregion
	}
}
