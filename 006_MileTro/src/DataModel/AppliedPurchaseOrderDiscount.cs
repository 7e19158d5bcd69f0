/*
 * Records one application of a discount to a purchase order as a row in the
 * Discounts.PurchaseOrderDiscounts table. DiscountID and MasterID are foreign keys filled by the
 * navigation properties Discount and Master. Each row therefore joins one Discount to one
 * PurchaseOrder and stores the amount taken off in DiscountTotal. The database assigns ID on
 * insert, and the smalldatetime columns keep only minute precision.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	/// <summary>
	/// Applied PurchaseOrder Discount
	/// </summary>
	[Table("Discounts.PurchaseOrderDiscounts")]
	public class AppliedPurchaseOrderDiscount : IAppliedPurchaseOrderDiscount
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
		/// Amount of this discount on the order. It is a non-nullable decimal, so a new row holds 0
		/// until set. No precision attribute is given, so the column takes Entity Framework's
		/// default decimal mapping.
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
		/// PurchaseOrder ID. Foreign Key Id for the PurchaseOrder being priced.
		/// </summary>
		[InverseProperty("ID"), ForeignKey("Master")]
		public int MasterID { get; set; }

		/// <summary>
		/// PurchaseOrder. The PurchaseOrder whose price.
		/// </summary>
		public virtual PurchaseOrder Master { get; set; }


		#endregion Generated Properties
	}
}
