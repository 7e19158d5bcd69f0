/*
 * Links one discount to one sales order line in Discounts.SalesOrderItemDiscounts and keeps the
 * amount it removed. The ForeignKey attributes tie DiscountID to Discount and MasterID to Master,
 * a SalesOrderItem. Both ID columns are non-nullable ints, so every row must reference an existing
 * discount and item. CustomKey, UpdatedDate and Active are indexed for lookups.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	/// <summary>
	/// Applied SalesOrderItem Discount
	/// </summary>
	[Table("Discounts.SalesOrderItemDiscounts")]
	public class AppliedSalesOrderItemDiscount : IAppliedSalesOrderItemDiscount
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
		/// Amount this discount removed from the sales order line. The property is a non-nullable
		/// decimal, so it defaults to 0 on a new object. No precision is declared, so Entity
		/// Framework applies its default decimal column type.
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
		/// SalesOrderItem ID. Foreign Key Id for the SalesOrderItem being priced.
		/// </summary>
		[InverseProperty("ID"), ForeignKey("Master")]
		public int MasterID { get; set; }

		/// <summary>
		/// SalesOrderItem. The SalesOrderItem whose price.
		/// </summary>
		public virtual SalesOrderItem Master { get; set; }


		#endregion Generated Properties
	}
}
