/*
 * Attaches a File to a Category, with its own name, description, sort order and FileAccessTypeID;
 * each row joins exactly one category to one file through two required foreign keys.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Categories.CategoryFile")]
	public class CategoryFile : Interfaces.DataModel.ICategoryFile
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
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }
		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }
		/// <summary>
		/// A plain int with no foreign key or navigation here, so the database does not check it
		/// against any table.
		/// </summary>
		public int FileAccessTypeID { get; set; }
		public int? SortOrder { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Category")]
		public int CategoryID { get; set; }
		public virtual Category Category { get; set; }
		[InverseProperty("ID")]
		[ForeignKey("File")]
		public int FileID { get; set; }
		public virtual File File { get; set; }
	}
}
