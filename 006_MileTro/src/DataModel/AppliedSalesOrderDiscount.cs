/*
 * Stores in Discounts.SalesOrderDiscounts which discount was applied to a sales order and how much
 * it took off. MasterID points at the SalesOrder through the Master navigation, and DiscountID
 * points at the Discount. Created and updated dates use smalldatetime, so stored times lose
 * seconds. ID is an identity column that the database fills when a row is inserted.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	/// <summary>
	/// Applied SalesOrder Discount
	/// </summary>
	[Table("Discounts.SalesOrderDiscounts")]
	public class AppliedSalesOrderDiscount : IAppliedSalesOrderDiscount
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
		/// Discounted amount for the whole sales order under the linked discount. The property is
		/// non-nullable, so a row always carries a value and a new instance starts at 0. With no
		/// precision attribute, the column takes the default decimal mapping.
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
		/// SalesOrder ID. Foreign Key Id for the SalesOrder being priced.
		/// </summary>
		[InverseProperty("ID"), ForeignKey("Master")]
		public int MasterID { get; set; }

		/// <summary>
		/// SalesOrder. The SalesOrder whose price.
		/// </summary>
		public virtual SalesOrder Master { get; set; }


		#endregion Generated Properties
	}
}
