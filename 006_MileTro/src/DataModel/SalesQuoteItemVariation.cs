/*
 * Links a sales quote item to a product as one of its variations. MasterID and ProductID are both
 * non-nullable, so each row needs an existing item and product.
 */
namespace MileTro.DataModel
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Interfaces.DataModel;

	[Table("Quoting.SalesQuoteItemVariation")]
	public class SalesQuoteItemVariation : ISalesQuoteItemVariation
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// The non-nullable CreatedDate defaults to 0001-01-01, outside the smalldatetime range
		/// that starts at 1900-01-01, so it must be set before saving.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[InverseProperty(nameof(SalesQuoteItem.ID))]
		[ForeignKey(nameof(Master))]
		public int MasterID { get; set; }

		public virtual SalesQuoteItem Master { get; set; }

		[InverseProperty(nameof(Product.ID))]
		[ForeignKey(nameof(Product))]
		public int ProductID { get; set; }

		public virtual Product Product { get; set; }
	}
}
