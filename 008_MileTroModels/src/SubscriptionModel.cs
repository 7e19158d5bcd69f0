/*
 * A subscription of a user or account: its dates, billing periods, fee and renewal flags, with
 * its type, status and payment type each given by ID or by model.
 */
using System;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class SubscriptionModel : NameableBaseModel, ISubscriptionModel
	{
		/// <summary>
		/// MemberSince and StartsOn are non-nullable, so an unset value is DateTime.MinValue.
		/// EndsOn is nullable, and null means no end date is set.
		/// </summary>
		public DateTime MemberSince { get; set; }
		public DateTime StartsOn { get; set; }
		public DateTime? EndsOn { get; set; }
		/// <summary>
		/// Two independent counts. Nothing here keeps BillingPeriodsPaid at or below
		/// BillingPeriodsTotal, so 12 total with 3 paid is held just as given.
		/// </summary>
		public int BillingPeriodsTotal { get; set; }
		public int BillingPeriodsPaid { get; set; }
		public DateTime? LastPaidDate { get; set; }
		public decimal Fee { get; set; }
		public string Memo { get; set; }
		public bool AutoRenew { get; set; }
		public bool CanUpgrade { get; set; }
		public decimal? CreditUponUpgrade { get; set; }
		/// <summary>
		/// Non-nullable, so an unset repeat type reads 0.
		/// </summary>
		public int RepeatTypeID { get; set; }
		public int? PaymentID { get; set; }
		public int? SubscriptionStatusID { get; set; }
		public StatusModel SubscriptionStatus { get; set; }
		IStatusModel ISubscriptionModel.SubscriptionStatus { get { return SubscriptionStatus; } set { SubscriptionStatus = (StatusModel)value; } }
		public int? SubscriptionTypeID { get; set; }
		/// <summary>
		/// SubscriptionType and SubscriptionPaymentType share the TypeModel class; only the
		/// property tells which role a value plays.
		/// </summary>
		public TypeModel SubscriptionType { get; set; }
		ITypeModel ISubscriptionModel.SubscriptionType { get { return SubscriptionType; } set { SubscriptionType = (TypeModel)value; } }
		public int? SubscriptionPaymentTypeID { get; set; }
		public TypeModel SubscriptionPaymentType { get; set; }
		ITypeModel ISubscriptionModel.SubscriptionPaymentType { get { return SubscriptionPaymentType; } set { SubscriptionPaymentType = (TypeModel)value; } }
		public int? UserID { get; set; }
		public string UserKey { get; set; }
		public int? AccountID { get; set; }
		public string AccountKey { get; set; }
	}
}
