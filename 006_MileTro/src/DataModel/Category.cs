/*
 * Entity Framework entity for a category, mapped to table Categories.Category. Categories form a
 * tree: ParentID points at the parent row, and Children holds the rows that point back. Each
 * category must name a CategoryType through TypeID, and the only type DefaultData adds is Normal.
 * Products join through ProductCategory rows, while attributes, images, files and reviews hang off
 * the category in their own tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Categories.Category")]
	public class Category : ICategory
	{
		/// <summary>
		/// All six collections start empty, so items can be added to a new category before it is
		/// saved.
		/// </summary>
		public Category()
		{
			Children = new HashSet<Category>();
			Attributes = new HashSet<CategoryAttribute>();
			Images = new HashSet<CategoryImage>();
			Documents = new HashSet<CategoryFile>();
			Reviews = new HashSet<CategoryReview>();
			ProductCategories = new HashSet<ProductCategory>();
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

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		/// <summary>
		/// TypeID is a non-nullable int, so every category must be given the ID of an existing
		/// CategoryType before it is saved.
		/// </summary>
		[ForeignKey("Type")]
		public int TypeID { get; set; }
		public virtual CategoryType Type { get; set; }

		/// <summary>
		/// A null ParentID marks a top-level category. Parent and Children are the two ends of the
		/// same self-reference.
		/// </summary>
		[ForeignKey("Parent")]
		public int? ParentID { get; set; }
		public virtual Category Parent { get; set; }

		public virtual ICollection<Category> Children { get; set; }

		public virtual ICollection<CategoryAttribute> Attributes { get; set; }

		[StringIsUnicode(false)]
		public string SeoKeywords { get; set; }

		[StringIsUnicode(false)]
		public string SeoUrl { get; set; }

		[StringIsUnicode(false)]
		public string SeoMetaData { get; set; }

		[StringIsUnicode(false)]
		public string SeoDescription { get; set; }

		[StringIsUnicode(false)]
		public string SeoPageTitle { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string DisplayName { get; set; }

		[Index]
		public int? SortOrder { get; set; }

		public bool IsVisible { get; set; }

		public bool IncludeInMenu { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? HandlingCharge { get; set; }

		[StringIsUnicode(false)]
		public string HeaderContent { get; set; }

		[StringIsUnicode(false)]
		public string SidebarContent { get; set; }

		[StringIsUnicode(false)]
		public string FooterContent { get; set; }

		public virtual ICollection<CategoryImage> Images { get; set; }

		public virtual ICollection<CategoryFile> Documents { get; set; }

		public virtual ICollection<CategoryReview> Reviews { get; set; }

		public virtual ICollection<ProductCategory> ProductCategories { get; set; }
	}
}
