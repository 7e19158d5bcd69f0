/*
 * Defines a named attribute of a required AttributeType and owns its AttributeValue rows through
 * the AttributeValues collection. IsFilter and IsPredefined are plain flags, while IsMarkup is
 * nullable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Attributes.GeneralAttribute")]
	public class GeneralAttribute : IGeneralAttribute
	{
		/// <summary>
		/// Creates the empty AttributeValues set, so values can be added to a new attribute before
		/// it is saved.
		/// </summary>
		public GeneralAttribute()
		{
			AttributeValues = new HashSet<AttributeValue>();
		}

		[ForeignKey("Type")]
		public int TypeID { get; set; }
		public virtual AttributeType Type { get; set; }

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

		public bool IsFilter { get; set; }

		public bool IsPredefined { get; set; }

		/// <summary>
		/// IsMarkup is bool?, so null is a third state separate from false; check HasValue before
		/// reading Value.
		/// </summary>
		public bool? IsMarkup { get; set; }

		public virtual ICollection<AttributeValue> AttributeValues { get; set; }
	}
}
