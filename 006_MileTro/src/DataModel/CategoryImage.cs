/*
 * Attaches an image, held as a Library record, to a Category and flags whether it is the primary
 * one; each row joins one category to one library entry.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Categories.CategoryImage")]
	public class CategoryImage : Interfaces.DataModel.ICategoryImage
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
		/// <summary>
		/// A plain column with no unique index, so several rows of one category can be marked
		/// primary at once.
		/// </summary>
		public bool IsPrimary { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Category")]
		public int CategoryID { get; set; }
		public virtual Category Category { get; set; }
		[InverseProperty("ID")]
		[ForeignKey("Library")]
		public int LibraryID { get; set; }
		[ForceMapListing]
		public virtual Library Library { get; set; }
	}
}
