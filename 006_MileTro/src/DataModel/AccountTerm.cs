/*
 * Payment-term data for an account: due and discount day counts, text fields for how discount and
 * due dates are based and calculated, and nullable flags for which amounts a discount covers. It
 * shares its key with Account rather than having its own identity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Accounts.AccountTerm" )]
	public class AccountTerm : IAccountTerm
	{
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

		public Guid Uid { get; set; }
		/// <summary>
		/// Both day counts are nullable, so a term may leave either unset. The string fields that
		/// follow have no StringLength.
		/// </summary>
		public int? DaysDiscountAvailable { get; set; }
		public int? DaysUntilDue { get; set; }
		public string DiscountCalculation { get; set; }
		public string DiscountDateBasedOn { get; set; }
		public string DueDateBasedOn { get; set; }
		public bool? IsDiscountCalculatedOnFreight { get; set; }
		public bool? IsDiscountCalculatedOnMiscellaneous { get; set; }
		public bool? IsDiscountCalculatedOnSalePurchase { get; set; }
		public bool? IsDiscountCalculatedOnTax { get; set; }
		public bool? IsDiscountCalculatedOnTradeDiscount { get; set; }
		public string ModifiedBy { get; set; }
		public bool? UseGracePeriods { get; set; }
		public bool? UseValueAddedTax { get; set; }
		public string AccountKey { get; set; }

		/// <summary>
		/// ID is both the primary key and the foreign key to Account, and the database does not
		/// generate it. It must be set to the owning account's ID before insert, so an account has
		/// at most one term row.
		/// </summary>
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.None )]
		[ForeignKey( "Account" )]
		public int ID { get; set; }

		[DontMapLite]
		public virtual Account Account { get; set; }
	}
}
