/*
 * Links one Discount to one Category as a row of Discounts.DiscountCategories. Both keys are
 * non-nullable ints, so each row must reference an existing Discount and an existing Category.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Discounts.DiscountCategories" )]
	public class DiscountCategory : IDiscountCategory
	{
		[Key, DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringIsUnicode( false ), StringLength( 128 ), Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		[DontMapListing, Column( TypeName = "smalldatetime" ), Index]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }



		[InverseProperty( "ID" ) ,ForeignKey( "Discount" )]
		public int DiscountID { get; set; }
		public virtual Discount Discount { get; set; }

		/// <summary>
		/// Nothing here declares the DiscountID and CategoryID pair unique, so the same discount
		/// can be linked to the same category more than once.
		/// </summary>
		[InverseProperty( "ID" ) ,ForeignKey( "Category" )]
		public int CategoryID { get; set; }
		public virtual Category Category { get; set; }
	}
}
