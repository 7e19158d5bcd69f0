/*
 * Stores one tier of a product's pricing in Products.ProductPricePoint. Each tier has an optional
 * price or percent discount, an optional quantity range and unit, and optional links to a shared
 * PricePoint and a PriceRounding. Only the product link is required.
 */
namespace MileTro.DataModel
{
	#region using
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	#endregion

	[Table("Products.ProductPricePoint")]
	public class ProductPricePoint : IProductPricePoint
	{
		#region Generated Code
		#region Primitive Properties
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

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

		[DecimalPrecision(18, 4)]
		public decimal? Price { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? PercentDiscount { get; set; }

		/// <summary>
		/// MinQuantity and MaxQuantity are independent and either may be null; nothing here checks
		/// that the minimum is not above the maximum.
		/// </summary>
		public int? MinQuantity { get; set; }

		public int? MaxQuantity { get; set; }

		/// <summary>
		/// Unlike the other text columns, no StringIsUnicode attribute is applied here.
		/// </summary>
		[StringLength(10)]
		public string UnitOfMeasure { get; set; }
		#endregion

		#region Navigation Properties
		[InverseProperty("ID")]
		[ForeignKey("PricePoint")]
		public int? PricePointID { get; set; }

		[ForceMapLite]
		public virtual PricePoint PricePoint { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Product")]
		public int ProductID { get; set; }

		public virtual Product Product { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("PriceRounding")]
		public int? PriceRoundingID { get; set; }

		[ForceMapLite]
		public virtual PriceRounding PriceRounding { get; set; }
		#endregion
		#endregion
	}
}
