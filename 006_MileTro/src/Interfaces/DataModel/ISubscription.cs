using System;
using System.Collections.Generic;
using MileTro.DataModel;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ISubscription : INameableBase
	{
		/// <summary>
		/// Gets or sets the member since.
		/// </summary>
		/// <value>
		/// The member since.
		/// </value>
		DateTime MemberSince { get; set; }

		/// <summary>
		/// Gets or sets the starts on.
		/// </summary>
		/// <value>
		/// The starts on.
		/// </value>
		DateTime StartsOn { get; set; }

		/// <summary>
		/// Gets or sets the ends on.
		/// </summary>
		/// <value>
		/// The ends on.
		/// </value>
		DateTime? EndsOn { get; set; }

		/// <summary>
		/// Gets or sets the billing periods total.
		/// </summary>
		/// <value>
		/// The billing periods total.
		/// </value>
		int BillingPeriodsTotal { get; set; }

		/// <summary>
		/// Gets or sets the billing periods paid.
		/// </summary>
		/// <value>
		/// The billing periods paid.
		/// </value>
		int BillingPeriodsPaid { get; set; }

		/// <summary>
		/// Gets or sets the last paid date.
		/// </summary>
		/// <value>
		/// The last paid date.
		/// </value>
		DateTime? LastPaidDate { get; set; }

		/// <summary>
		/// Gets or sets the fee.
		/// </summary>
		/// <value>
		/// The fee.
		/// </value>
		decimal Fee { get; set; }

		/// <summary>
		/// Gets or sets the memo.
		/// </summary>
		/// <value>
		/// The memo.
		/// </value>
		string Memo { get; set; }

		/// <summary>
		/// Gets or sets the account key.
		/// </summary>
		/// <value>
		/// The account key.
		/// </value>
		string AccountKey { get; set; }

		/// <summary>
		/// Gets or sets the user key.
		/// </summary>
		/// <value>
		/// The user key.
		/// </value>
		string UserKey { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [automatic renew].
		/// </summary>
		/// <value>
		///   <c>true</c> if [automatic renew]; otherwise, <c>false</c>.
		/// </value>
		bool AutoRenew { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance can upgrade.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance can upgrade; otherwise, <c>false</c>.
		/// </value>
		bool CanUpgrade { get; set; }

		/// <summary>
		/// Gets or sets the credit upon upgrade.
		/// </summary>
		/// <value>
		/// The credit upon upgrade.
		/// </value>
		decimal? CreditUponUpgrade { get; set; }

		/// <summary>
		/// Gets or sets the repeat type identifier.
		/// </summary>
		/// <value>
		/// The repeat type identifier.
		/// </value>
		int RepeatTypeID { get; set; }

		/// <summary>
		/// Gets or sets the payment identifier.
		/// </summary>
		/// <value>
		/// The payment identifier.
		/// </value>
		int? PaymentID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Payment.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		Payment Payment { get; set; }

		/// <summary>
		/// Gets or sets the subscription status identifier.
		/// </summary>
		/// <value>
		/// The subscription status identifier.
		/// </value>
		int? SubscriptionStatusID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case SubscriptionStatus.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		SubscriptionStatus SubscriptionStatus { get; set; }

		/// <summary>
		/// Gets or sets the subscription type identifier.
		/// </summary>
		/// <value>
		/// The subscription type identifier.
		/// </value>
		int? SubscriptionTypeID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case SubscriptionType.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		SubscriptionType SubscriptionType { get; set; }

		/// <summary>
		/// Gets or sets the subscription payment type identifier.
		/// </summary>
		/// <value>
		/// The subscription payment type identifier.
		/// </value>
		int? SubscriptionPaymentTypeID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case SubscriptionPaymentType.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		SubscriptionPaymentType SubscriptionPaymentType { get; set; }

		/// <summary>
		/// Gets or sets the user identifier.
		/// </summary>
		/// <value>
		/// The user identifier.
		/// </value>
		int? UserID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case User.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		User User { get; set; }

		/// <summary>
		/// Gets or sets the account identifier.
		/// </summary>
		/// <value>
		/// The account identifier.
		/// </value>
		int? AccountID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Account.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		Account Account { get; set; }

		/// <summary>
		/// Gets or sets the subscription histories.
		/// </summary>
		/// <value>
		/// The subscription histories.
		/// </value>
		ICollection<SubscriptionHistory> SubscriptionHistories { get; set; }
	}
}
