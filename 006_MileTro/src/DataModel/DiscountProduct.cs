/*
 * Links one Discount to one Product as a row of Discounts.DiscountProducts, in the same form as
 * the category link. There is no using for System, so the date properties name System.DateTime in
 * full.
 */
using MileTro.Interfaces.DataModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Discounts.DiscountProducts" )]
	public class DiscountProduct : IDiscountProduct
	{
		[Key, DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringIsUnicode( false ), StringLength( 128 ), Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public System.DateTime CreatedDate { get; set; }

		[DontMapListing, Column( TypeName = "smalldatetime" ), Index]
		public System.DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }



		[InverseProperty( "ID" ) ,ForeignKey( "Discount" )]
		public int DiscountID { get; set; }
		public virtual Discount Discount { get; set; }

		/// <summary>
		/// ProductID is a non-nullable int, so every row must point at an existing Product, and no
		/// uniqueness is declared for a discount and product pair.
		/// </summary>
		[InverseProperty( "ID" ) ,ForeignKey( "Product" )]
		public int ProductID { get; set; }
		public virtual Product Product { get; set; }
	}
}
