/*
 * Stores a saved payment card for an account in Payments.Wallet, pairing card fields (number,
 * expiry, token, card type) with required links to an Account and an AccountAddress. Entity
 * Framework maps the class, and the virtual navigations let it load the linked rows lazily when
 * proxies are enabled.
 */
using MileTro.Interfaces.DataModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Payments.Wallet" )]
	public class Wallet : IWallet
	{
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public System.DateTime CreatedDate { get; set; }

		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public System.DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }
		
		
		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }
		
		
		[StringLength( 100 )]
		[StringIsUnicode( false )]
		public string CreditCardNumber { get; set; }

		/// <summary>
		/// Month and year are separate nullable integers, so a row may have no expiry, and nothing
		/// here checks their range.
		/// </summary>
		public int? ExpirationMonth { get; set; }

		public int? ExpirationYear { get; set; }

		[StringLength( 100 )]
		[StringIsUnicode( false )]
		public string Token { get; set; }

		[StringLength( 100 )]
		[StringIsUnicode( false )]
		public string CardType { get; set; }

		
		
		/// <summary>
		/// It is a non-nullable int, so every wallet must point to an account, and EF treats the
		/// relationship as required.
		/// </summary>
		[InverseProperty( "ID" )]
		[ForeignKey( "Account" )]
		public int AccountID { get; set; } // Unique or One-to-many relationship with Account(ID)
		public virtual Account Account { get; set; }

		/// <summary>
		/// This is also non-nullable, so each wallet needs an address row; with no ForeignKey
		/// attribute, pairing it with AccountAddress relies on EF naming conventions.
		/// </summary>
		public int AccountAddressID { get; set; } // Unique or One-to-many relationship with AccountAddress(ID)
		public virtual AccountAddress AccountAddress { get; set; }

	}
}
