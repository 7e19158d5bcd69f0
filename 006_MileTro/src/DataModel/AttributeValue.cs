/*
 * Stores attribute values as a tree. Each row belongs to one GeneralAttribute through AttributeID
 * and may point to a parent value through ParentID, and Children is the reverse side of that
 * self-reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Attributes.AttributeValue")]
	public class AttributeValue : Interfaces.DataModel.IAttributeValue
	{
		public AttributeValue()
		{
			// An empty set lets children be added to a new object without a null check, and a
			// HashSet ignores a second add of the same object.
			children = new HashSet<AttributeValue>();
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

		/// <summary>
		/// Null means this value is a root of its tree.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Parent")]
		public int? ParentID { get; set; }
		public virtual AttributeValue Parent { get; set; }
		private ICollection<AttributeValue> children;
		public virtual ICollection<AttributeValue> Children
		{
			get { return children; }
			set
			{
				children = value;
			}
		}

		/// <summary>
		/// By default, Required rejects both null and empty strings during validation.
		/// </summary>
		[Required]
		public string Value { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Attribute")]
		public int AttributeID { get; set; }
		public virtual GeneralAttribute Attribute { get; set; }
	}
}
