namespace MileTro.DataModel
{
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	/// <summary>
	/// DiscountProductType
	/// </summary>
	[Table("Discounts.DiscountProductType")]
	public class DiscountProductType : IDiscountProductType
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

		#region IDiscountableBase
		/// <inheritdoc />
		[InverseProperty("ID")]
		[ForeignKey("Discount")]
		public int DiscountID { get; set; }
		/// <inheritdoc />
		public virtual Discount Discount { get; set; }
		#endregion

		#region ProductType
		/// <summary>
		/// Gets or sets the id of the ProductType.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("ProductType")]
		public int ProductTypeID { get; set; }
		/// <summary>
		/// Gets or sets the ProductType.
		/// </summary>
		public virtual ProductType ProductType { get; set; }
		#endregion
	}
}
