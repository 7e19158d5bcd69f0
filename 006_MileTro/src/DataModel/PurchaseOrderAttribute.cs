/*
 * Stores one value of a general attribute for one purchase order, as a row of the
 * Purchasing.PurchaseOrderAttribute table. Each row must point to both a GeneralAttribute and its
 * owning PurchaseOrder through two non-nullable foreign keys, and it keeps the value as text with
 * an optional sort position.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Purchasing.PurchaseOrderAttribute")]
	public class PurchaseOrderAttribute : IPurchaseOrderAttribute
	{
//================================================ Base
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }
		/// <summary>
		/// smalldatetime keeps only minute precision, so the seconds part of CreatedDate is lost on
		/// save.
		/// </summary>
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
		[StringIsUnicode(false)]
		public string Value { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Attribute")]
		public int AttributeID { get; set; }
		/// <summary>
		/// Virtual so Entity Framework can load the attribute lazily through a proxy.
		/// </summary>
		public virtual GeneralAttribute Attribute { get; set; }
		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }
		public virtual PurchaseOrder Master { get; set; }
	}
}
