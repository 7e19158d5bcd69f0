/*
 * Maps category types to the CategoryType table in the Categories schema and arranges them as a
 * tree through the nullable ParentID and its Parent and Children navigations. Each type also has a
 * name, a display name, a sort order and a longer Value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Categories.CategoryType")]
	public class CategoryType : Interfaces.DataModel.ICategoryType
	{
		public CategoryType()
		{
			// An empty set lets children be added to a fresh object before it is attached or
			// loaded.
			children = new HashSet<CategoryType>();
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
		/// A null ParentID marks a root type.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Parent")]
		public int? ParentID { get; set; }
		public virtual CategoryType Parent { get; set; }
		private ICollection<CategoryType> children;
		public virtual ICollection<CategoryType> Children
		{
			get { return children; }
			set
			{
				children = value;
			}
		}

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string DisplayName { get; set; }
		[Index]
		public int? SortOrder { get; set; }
		/// <summary>
		/// Capped at 2500 characters, so a longer string fails validation before saving.
		/// </summary>
		[StringLength(2500)]
		[DontMapListing]
		public string Value { get; set; }
	}
}
