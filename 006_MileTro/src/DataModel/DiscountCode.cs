/*
 * Stores one code text for a Discount in Discounts.DiscountCode. DiscountID is a non-nullable int,
 * so every code belongs to exactly one discount, and nothing here stops one discount from having
 * several codes.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Discounts.DiscountCode" )]
	public class DiscountCode : IDiscountCode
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



		/// <summary>
		/// Required rejects null, empty and whitespace-only text on save. No index is declared, so
		/// the same code text can appear on several rows.
		/// </summary>
		[Required, StringLength( 20 )]
		public string Code { get; set; }

		[InverseProperty( "ID" ) ,ForeignKey( "Discount" )]
		public int DiscountID { get; set; }
		public virtual Discount Discount { get; set; }
	}
}
