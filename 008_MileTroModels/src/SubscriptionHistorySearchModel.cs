/*
 * Carries optional filters for searching subscription history entries: a date window, the linked
 * payment or subscription, memo text and whether the payment succeeded.
 */
using System;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class SubscriptionHistorySearchModel : BaseSearchModel, ISubscriptionHistorySearchModel
	{
		/// <summary>
		/// MinDate and MaxDate are separate properties and either may be left null on its own;
		/// nothing here checks that MinDate is not after MaxDate.
		/// </summary>
		[ApiMember(Name = "MinDate", Description = "Minimum Date ID", IsRequired = false, DataType = "DateTime?", ParameterType = "body")]
		public DateTime? MinDate { get; set; }
		[ApiMember(Name = "MaxDate", Description = "Maximum Date ID", IsRequired = false, DataType = "DateTime?", ParameterType = "body")]
		public DateTime? MaxDate { get; set; }
		[ApiMember(Name = "PaymentID", Description = "Payment ID", IsRequired = false, DataType = "int?", ParameterType = "body")]
        public int? PaymentID { get; set; }
		[ApiMember(Name = "SubscriptionID", Description = "Subscription ID", IsRequired = false, DataType = "int?", ParameterType = "body")]
        public int? SubscriptionID { get; set; }
		[ApiMember(Name = "Memo", Description = "Memo", IsRequired = false, DataType = "string", ParameterType = "body")]
		public string Memo { get; set; }
		/// <summary>
		/// Three-valued, so a caller can leave it unset or give true or false.
		/// </summary>
		[ApiMember(Name = "SucceededState", Description = "Succeeded State", IsRequired = false, DataType = "bool?", ParameterType = "body")]

		public bool? SucceededState { get; set; }
    }
}
