using System;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ISubscriptionHistory : IBase
	{
		/// <summary>
		/// Gets or sets the payment date.
		/// </summary>
		/// <value>
		/// The payment date.
		/// </value>
		DateTime PaymentDate { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [payment success].
		/// </summary>
		/// <value>
		///   <c>true</c> if [payment success]; otherwise, <c>false</c>.
		/// </value>
		bool PaymentSuccess { get; set; }

		/// <summary>
		/// Gets or sets the memo.
		/// </summary>
		/// <value>
		/// The memo.
		/// </value>
		string Memo { get; set; }

		/// <summary>
		/// Gets or sets the billing periods paid.
		/// </summary>
		/// <value>
		/// The billing periods paid.
		/// </value>
		int BillingPeriodsPaid { get; set; }

		/// <summary>
		/// Gets or sets the payment identifier.
		/// </summary>
		/// <value>
		/// The payment identifier.
		/// </value>
		int PaymentID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Payment.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Payment Payment { get; set; }

		/// <summary>
		/// Gets or sets the subscription identifier.
		/// </summary>
		/// <value>
		/// The subscription identifier.
		/// </value>
		int SubscriptionID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Subscription.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Subscription Subscription { get; set; }
	}
}
