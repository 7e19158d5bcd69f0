/*
 * Entity Framework entity for a recurring paid subscription held by a user or an account. It
 * records the term from StartsOn to an optional EndsOn, the total and paid billing period counts,
 * and the fee. Every relationship is optional through a nullable key, so a row can exist without a
 * payment, status, type, payment type, user or account. SubscriptionHistories collects the
 * per-payment rows that point back through SubscriptionID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Payments.Subscription")]
	public class Subscription : ISubscription
	{
		/// <summary>
		/// Creates the history set empty, so payment records can be added to a new subscription
		/// without a null check.
		/// </summary>
		public Subscription()
		{
			SubscriptionHistories = new HashSet<SubscriptionHistory>();
		}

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

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		public DateTime MemberSince { get; set; }

		public DateTime StartsOn { get; set; }

		public DateTime? EndsOn { get; set; }

		public int BillingPeriodsTotal { get; set; }

		public int BillingPeriodsPaid { get; set; }

		public DateTime? LastPaidDate { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal Fee { get; set; }

		[StringIsUnicode(false)]
		public string Memo { get; set; }

		/// <summary>
		/// AccountKey and UserKey are plain strings capped at 128 characters, like CustomKey.
		/// Nothing in this class ties them to the AccountID and UserID foreign keys.
		/// </summary>
		[StringLength(128)]
		[StringIsUnicode(false)]
		public string AccountKey { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		public string UserKey { get; set; }

		public bool AutoRenew { get; set; }

		public bool CanUpgrade { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? CreditUponUpgrade { get; set; }

		/// <summary>
		/// No ForeignKey attribute or navigation is declared for this id here, so it maps as a
		/// plain required integer column.
		/// </summary>
		public int RepeatTypeID { get; set; }

		[ForeignKey("Payment")]
		public int? PaymentID { get; set; }
		public virtual Payment Payment { get; set; }

		[ForeignKey("SubscriptionStatus")]
		public int? SubscriptionStatusID { get; set; }
		public virtual SubscriptionStatus SubscriptionStatus { get; set; }

		[ForeignKey("SubscriptionType")]
		public int? SubscriptionTypeID { get; set; }
		public virtual SubscriptionType SubscriptionType { get; set; }

		[ForeignKey("SubscriptionPaymentType")]
		public int? SubscriptionPaymentTypeID { get; set; }
		public virtual SubscriptionPaymentType SubscriptionPaymentType { get; set; }

		[ForeignKey("User")]
		public int? UserID { get; set; }
		public virtual User User { get; set; }

		[ForeignKey("Account")]
		public int? AccountID { get; set; }
		public virtual Account Account { get; set; }

		public virtual ICollection<SubscriptionHistory> SubscriptionHistories { get; set; }
	}
}
