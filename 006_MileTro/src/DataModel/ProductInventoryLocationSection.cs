/*
 * Records how much of one product sits in one inventory location section, as a total and a broken
 * quantity. Both links are required ints, but the key is an identity ID rather than the pair, so
 * nothing here stops two rows for the same product and section.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Products.ProductInventoryLocationSection")]
	public class ProductInventoryLocationSection : IProductInventoryLocationSection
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

		/// <summary>
		/// Both quantities are decimal?, so null means not recorded and is different from zero.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal? Quantity { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? QuantityBroken { get; set; }

		[ForeignKey("InventoryLocationSection")]
		public int InventoryLocationSectionID { get; set; }
		public virtual InventoryLocationSection InventoryLocationSection { get; set; }

		[ForeignKey("Product")]
		public int ProductID { get; set; }
		public virtual Product Product { get; set; }
	}
}
