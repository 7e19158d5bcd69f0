/*
 * Links a purchase order line item to a product variation, in the
 * Purchasing.PurchaseOrderItemVariation table. Both foreign keys are non-nullable ints, so every
 * row must name an existing PurchaseOrderItem and an existing Product before it can be saved.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Purchasing.PurchaseOrderItemVariation")]
	public class PurchaseOrderItemVariation : IPurchaseOrderItemVariation
	{
//================================================ Base
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }
		/// <summary>
		/// Nullable, unlike CreatedDate, so a row can exist without any update date.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }
		[Index]
		public bool Active { get; set; }

//================================================ SalesItemVariationBase
		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }
		public virtual PurchaseOrderItem Master { get; set; }
		[InverseProperty("ID")]
		[ForeignKey("Product")]
		public int ProductID { get; set; }
		/// <summary>
		/// Virtual so Entity Framework can load the product lazily through a proxy.
		/// </summary>
		public virtual Product Product { get; set; }
	}
}
