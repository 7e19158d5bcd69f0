using MileTro.Interfaces.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Media.Library")]
	public class Library
		: ILibrary
	{
		/// <summary>
		/// The four collections start as empty sets, so a new entry can take references without
		/// null checks.
		/// </summary>
		public Library()
		{
			CategoryImages = new HashSet<CategoryImage>();
			ProductImages = new HashSet<ProductImage>();
			CompanyImages = new HashSet<CompanyImage>();
			Employees = new HashSet<Employee>();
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

		public string SeoName { get; set; }
		public string Caption { get; set; }
		public int? SortOrder { get; set; }

		[StringLength(100)]
		public string Author { get; set; }

		/// <summary>
		/// smalldatetime rounds the media date to the minute, so seconds are lost on save.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime? MediaDate { get; set; }

		[StringLength(100)]
		public string Copyright { get; set; }

		[StringLength(100)]
		public string Location { get; set; }

		public virtual Audio Audio { get; set; }
		public virtual Document Document { get; set; }

		[ForceMapListing]
		public virtual Image Image { get; set; }

		public virtual Video Video { get; set; }

		/// <summary>
		/// TypeID is nullable, so an entry can be saved with no type.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Type")]
		public int? TypeID { get; set; }
		[ForceMapListing]
		public virtual LibraryType Type { get; set; }

		public virtual ICollection<CategoryImage> CategoryImages { get; set; }
		public virtual ICollection<ProductImage> ProductImages { get; set; }
		public virtual ICollection<CompanyImage> CompanyImages { get; set; }
		public virtual ICollection<Employee> Employees { get; set; }
	}
}
