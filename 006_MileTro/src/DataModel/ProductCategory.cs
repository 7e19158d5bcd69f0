/*
 * Links one product to one category as a row in Products.ProductCategory, and owns the
 * ProductCategoryAttribute rows that hang off that link. Entity Framework fills the scalar
 * columns, the two required foreign keys and the virtual navigation properties. JsonAttributes
 * keeps a serialized copy of attribute data, and SerializableAttributes turns it back into a
 * dictionary when read.
 */
namespace MileTro.DataModel
{
	#region using
	using Core;
	using Interfaces.DataModel;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	#endregion

	[Table("Products.ProductCategory")]
	public class ProductCategory : IProductCategory
	{
		#region Generated Code
		#region Constructors
		public ProductCategory()
		{
			// Starts with an empty set, so Attributes is never null on a new instance, though the
			// setter can still replace it with any collection.
			this.attributes = new HashSet<ProductCategoryAttribute>();
		}
		#endregion

		#region Primitive Properties
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// smalldatetime only holds 1900-01-01 to 2079-06-06, to the minute, so CreatedDate must be
		/// set before saving; the default DateTime of 0001-01-01 falls outside that range.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[ForceMapListing]
		public virtual ICollection<ProductCategoryAttribute> Attributes
		{
			get { return attributes; }
			set { attributes = value; }
		}
		#endregion

		#region Synthetic Properties
		public string JsonAttributes { get; set; }

		[NotMapped]
		public SerializableAttributesDictionary SerializableAttributes
		{
			// Deserializes JsonAttributes on every read and caches nothing here; a null
			// JsonAttributes yields null through ?. rather than an empty dictionary, and NotMapped
			// keeps this property out of the table.
			get { return JsonAttributes?.DeserializeAttributesDictionary(); }
		}

		public int? SortOrder { get; set; }
		#endregion

		#region Navigation Properties
		[InverseProperty("ID")]
		[ForeignKey("Category")]
		public int CategoryID { get; set; }

		[ForceMapListing]
		public virtual Category Category { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Product")]
		public int ProductID { get; set; }

		public virtual Product Product { get; set; }
		#endregion
		#endregion

		private ICollection<ProductCategoryAttribute> attributes;
	}
}
