/*
 * Records one payment attempt on a subscription: when it happened, whether it succeeded, a memo
 * and how many billing periods it covered, plus the linked payment and subscription by ID and by
 * model.
 */
using System;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <summary>
	/// This could be added on to any process that results in a payment being collected in order to track more detailed logs of the payment history.
	/// </summary>
	public class SubscriptionHistoryModel : BaseModel, ISubscriptionHistoryModel
    {
        #region Properties
		/// <summary>
		/// Not nullable, so an entry that was never given a date holds DateTime.MinValue.
		/// </summary>
		public DateTime PaymentDate { get; set; }
		public bool PaymentSuccess { get; set; }
		public string Memo { get; set; }
		public int BillingPeriodsPaid { get; set; }
        #endregion Properties
        #region Payment
        public int PaymentID { get; set; }
        public PaymentModel Payment { get; set; }
        /// <summary>
        /// Casts to the concrete model, so any other IPaymentModel type throws
        /// InvalidCastException; the same holds for Subscription below.
        /// </summary>
        IPaymentModel ISubscriptionHistoryModel.Payment { get { return Payment; } set { Payment = (PaymentModel)value; } }
        #endregion Payment
        #region Subscription
        public int SubscriptionID { get; set; }
        public SubscriptionModel Subscription { get; set; }
        ISubscriptionModel ISubscriptionHistoryModel.Subscription { get { return Subscription; } set { Subscription = (SubscriptionModel)value; } }
        #endregion Subscription
    }
}
