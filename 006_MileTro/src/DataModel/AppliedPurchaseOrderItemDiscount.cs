/*
 * Records one application of a discount to a single purchase order line as a row in
 * Discounts.PurchaseOrderItemDiscounts. Discount and Master are virtual, so Entity Framework can
 * load them lazily. Through the ForeignKey attributes they resolve DiscountID and MasterID to the
 * Discount and the PurchaseOrderItem. One line item can carry several such rows, one per discount
 * applied to it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	/// <summary>
	/// Applied PurchaseOrderItem Discount
	/// </summary>
	[Table("Discounts.PurchaseOrderItemDiscounts")]
	public class AppliedPurchaseOrderItemDiscount : IAppliedPurchaseOrderItemDiscount
	{

		#region Generated Properties

		/// <summary>
		/// ID
		/// </summary>
		[Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		/// <summary>
		/// Custom Key
		/// </summary>
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// Created Date
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		/// <summary>
		/// Updated Date
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		/// <summary>
		/// Active
		/// </summary>
		[Index]
		public bool Active { get; set; }

		/// <summary>
		/// Amount taken off this line item by the linked discount. The property is a non-nullable
		/// decimal, so it is never null and starts at 0 on a new instance. No precision attribute
		/// is set, so the column uses Entity Framework's default decimal mapping.
		/// </summary>
		public decimal DiscountTotal { get; set; }
		/// <summary>
		/// Discount ID. Foreign Key Id for the Discount.
		/// </summary>
		[InverseProperty("ID"), ForeignKey("Discount")]
		public int DiscountID { get; set; }

		/// <summary>
		/// Discount. The discount applied to this price.
		/// </summary>
		public virtual Discount Discount { get; set; }

		/// <summary>
		/// PurchaseOrderItem ID. Foreign Key Id for the PurchaseOrderItem being priced.
		/// </summary>
		[InverseProperty("ID"), ForeignKey("Master")]
		public int MasterID { get; set; }

		/// <summary>
		/// PurchaseOrderItem. The PurchaseOrderItem whose price.
		/// </summary>
		public virtual PurchaseOrderItem Master { get; set; }


		#endregion Generated Properties
	}
}
