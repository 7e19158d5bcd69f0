namespace MileTro.DataModel
{
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// AppliedSalesQuoteItemDiscount
	/// </summary>
	[Table("Discounts.QuoteItemDiscounts")]
	public class AppliedSalesQuoteItemDiscount : IAppliedSalesQuoteItemDiscount
	{
		#region IBaseDataModel
		/// <inheritdoc />
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		/// <inheritdoc />
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }
		/// <inheritdoc />
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }
		/// <inheritdoc />
		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }
		/// <inheritdoc />
		[Index]
		public bool Active { get; set; }
		#endregion

		#region ITotallableAmountableBase
		/// <inheritdoc />
		public decimal DiscountTotal { get; set; }
		#endregion

		#region IDiscountableBase
		/// <inheritdoc />
		[InverseProperty("ID")]
		[ForeignKey("Discount")]
		public int DiscountID { get; set; }
		/// <inheritdoc />
		public virtual Discount Discount { get; set; }
		#endregion

		#region IMasterableAppliedDiscountBase
		/// <inheritdoc />
		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }
		/// <inheritdoc />
		public virtual SalesQuoteItem Master { get; set; }
		#endregion
	}
}
