/*
 * Maps attribute types to the AttributeType table in the Attributes schema as an Entity Framework
 * entity; its columns match the account type record, with indexed name, display name and sort
 * order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Attributes.AttributeType")]
	public class AttributeType : Interfaces.DataModel.IAttributeType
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
		/// <summary>
		/// With no StringLength this maps to a max-length column, and SQL Server cannot use such a
		/// column as an index key.
		/// </summary>
		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string DisplayName { get; set; }
		[Index]
		public int? SortOrder { get; set; }
	}
}
