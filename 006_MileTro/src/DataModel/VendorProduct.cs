/*
 * Entity Framework entity joining one Vendor to one Product, with the bin, stock limits, count and
 * prices for that pairing. Both keys are non-nullable, so each row needs a vendor and a product,
 * and each row appears in Vendor.VendorProducts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Vendors.VendorProduct")]
	public class VendorProduct : IVendorProduct
	{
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

		[StringIsUnicode(false)]
		public string Bin { get; set; }

		/// <summary>
		/// Stock limits and the count are nullable, so null means no value was recorded, which is
		/// different from zero.
		/// </summary>
		public int? MinimumInventory { get; set; }

		public int? MaximumInventory { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? CostMultiplier { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? ListedPrice { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? ActualCost { get; set; }

		public int? InventoryCount { get; set; }

		[ForeignKey("Product")]
		public int ProductID { get; set; }
		public virtual Product Product { get; set; }

		[ForeignKey("Vendor")]
		public int VendorID { get; set; }
		public virtual Vendor Vendor { get; set; }
	}
}
