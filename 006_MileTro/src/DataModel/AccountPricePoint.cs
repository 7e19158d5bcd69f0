/*
 * Join row tying an Account to a PricePoint in Accounts.AccountPricePoint. Both foreign keys are
 * non-nullable ints, so each row needs both ends. It also carries the common key, custom key,
 * timestamps and Active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Accounts.AccountPricePoint" )]
	public class AccountPricePoint : IAccountPricePoint
	{
		/// <summary>
		/// This identity key is separate from the two foreign keys, so nothing here makes an
		/// account and price-point pair unique.
		/// </summary>
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128)]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[InverseProperty( "ID" )]
		[ForeignKey( "Account" )]
		public int AccountID { get; set; }
		public virtual Account Account { get; set; }

		[InverseProperty( "ID" )]
		[ForeignKey( "PricePoint" )]
		public int PricePointID { get; set; }

		[ForceMapLite]
		public virtual PricePoint PricePoint { get; set; }
	}
}
