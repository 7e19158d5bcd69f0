/*
 * Defines a standalone lookup row in Products.ProductType with a name, display name, description
 * and sort order; it declares no foreign keys or navigation properties.
 */
namespace MileTro.DataModel
{
	#region using
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	#endregion

	[Table("Products.ProductType")]
	public class ProductType : IProductType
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

		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		/// <summary>
		/// DisplayName is kept apart from Name; both are indexed and capped at 256 characters.
		/// </summary>
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string DisplayName { get; set; }

		/// <summary>
		/// Indexed here, unlike SortOrder on the other entities, and nullable, so rows without an
		/// order are allowed.
		/// </summary>
		[Index]
		public int? SortOrder { get; set; }
		#endregion
		#endregion
	}
}
