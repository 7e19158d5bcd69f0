/*
 * Defines a lookup table of statuses that a purchase order line item can take, with a machine
 * name, a display name, a description and an optional sort position. Name, DisplayName and
 * SortOrder are indexed, so lookups and ordered lists by these columns avoid full scans.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Purchasing.PurchaseOrderItemStatus")]
	public class PurchaseOrderItemStatus : IPurchaseOrderItemStatus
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
		/// Must be set before saving: the default DateTime.MinValue lies outside the smalldatetime
		/// range, and the insert fails.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }
		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }
		[Index]
		public bool Active { get; set; }

//================================================ StatusableBase
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }
		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

//================================================ NameableBase
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string DisplayName { get; set; }
		/// <summary>
		/// Nullable, so a status may have no sort position at all.
		/// </summary>
		[Index]
		public int? SortOrder { get; set; }
	}
}
