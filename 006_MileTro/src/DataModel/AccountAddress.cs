/*
 * Links an account to an address as a join row with data of its own: flags for primary and billing
 * use and a TransmittedToERP marker, beside the usual key, timestamps and Active flag. AccountID
 * and AddressID are both required foreign keys, and Wallets hangs off the link row itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Accounts.AccountAddress" )]
	public class AccountAddress : IAccountAddress
	{
		/// <summary>
		/// Starts Wallets as an empty set, so wallets can be attached before the row is saved.
		/// </summary>
		public AccountAddress()
		{
			wallets = new HashSet<Wallet>();
		}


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

		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }

		/// <summary>
		/// The class itself does not limit an account to one primary or one billing address.
		/// </summary>
		public bool IsPrimary { get; set; }
		public bool IsBilling { get; set; }
		public bool TransmittedToERP { get; set; }

		[InverseProperty( "ID" )]
		[ForeignKey( "Account" )]
		public int AccountID { get; set; }
		public virtual Account Account { get; set; }

		[InverseProperty( "ID" )]
		[ForeignKey( "Address" )]
		public int AddressID { get; set; }

		[ForceMapListing]
		public virtual Address Address { get; set; }

		public virtual ICollection<Wallet> Wallets
		{
			get => wallets;
			set => wallets = value;
		}

		private ICollection<Wallet> wallets;
	}
}
