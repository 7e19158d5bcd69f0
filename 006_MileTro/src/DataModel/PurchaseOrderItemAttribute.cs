/*
 * Stores one value of a general attribute for one purchase order line item, in the
 * Purchasing.PurchaseOrderItemAttribute table. Each row needs a GeneralAttribute and a
 * PurchaseOrderItem through two non-nullable foreign keys, and it holds its value as text.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Purchasing.PurchaseOrderItemAttribute")]
	public class PurchaseOrderItemAttribute : IPurchaseOrderItemAttribute
	{
//================================================ Base
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }
		/// <summary>
		/// The 128-character limit keeps this column short enough for the index, which an unbounded
		/// string column could not carry.
		/// </summary>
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

//================================================ ObjectAttributeBase
		public int? SortOrder { get; set; }
		/// <summary>
		/// Has no length limit, so it maps to a max-length column and is not indexed.
		/// </summary>
		[StringIsUnicode(false)]
		public string Value { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Attribute")]
		public int AttributeID { get; set; }
		public virtual GeneralAttribute Attribute { get; set; }
		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }
		public virtual PurchaseOrderItem Master { get; set; }
	}
}
