/*
 * Entity Framework entity for one payment attempt on a subscription: when it happened, whether it
 * succeeded, and the paid-period count recorded with it. Subscription's payment link is optional,
 * but each history row requires both a Payment and its Subscription, because both keys are
 * non-nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Payments.SubscriptionHistory")]
	public class SubscriptionHistory : ISubscriptionHistory
	{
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

		public DateTime PaymentDate { get; set; }

		public bool PaymentSuccess { get; set; }

		[StringIsUnicode(false)]
		public string Memo { get; set; }

		public int BillingPeriodsPaid { get; set; }

		[ForeignKey("Payment")]
		public int PaymentID { get; set; }
		public virtual Payment Payment { get; set; }

		[ForeignKey("Subscription")]
		public int SubscriptionID { get; set; }
		public virtual Subscription Subscription { get; set; }
	}
}
