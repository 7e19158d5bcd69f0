/*
 * Records one payment, with its amount, authorization and receipt flags and their dates, gateway
 * references and card details. It also has an optional type, status, billing contact and payment
 * method. It links to sales orders through SalesOrderPayment rows and to subscriptions and their
 * history through two more collections, all of which the constructor starts empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Payments.Payment")]
	public class Payment : IPayment
	{
		public Payment()
		{
			SalesOrderPayments = new HashSet<SalesOrderPayment>();
			Subscriptions = new HashSet<Subscription>();
			SubscriptionHistories = new HashSet<SubscriptionHistory>();
		}

		[ForeignKey("Type")]
		public int? TypeID { get; set; }
		public virtual PaymentType Type { get; set; }

		[ForeignKey("Status")]
		public int? StatusID { get; set; }
		public virtual PaymentStatus Status { get; set; }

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

		/// <summary>
		/// Amount is decimal?, so a payment can be stored before its amount is known; code that
		/// sums payments has to treat null separately from zero.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal? Amount { get; set; }

		[StringIsUnicode(false)]
		public string PaymentData { get; set; }

		/// <summary>
		/// Authorized and Received are bool?, so each has three states. AuthDate and ReceivedDate
		/// are separate nullable columns, and nothing here keeps them in step with the flags.
		/// </summary>
		public bool? Authorized { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string AuthCode { get; set; }

		public bool? Received { get; set; }

		public DateTime? StatusDate { get; set; }

		public DateTime? AuthDate { get; set; }

		public DateTime? ReceivedDate { get; set; }

		[StringIsUnicode(false)]
		public string ReferenceNo { get; set; }

		[StringIsUnicode(false)]
		public string Response { get; set; }

		[StringIsUnicode(false)]
		public string ExternalCustomerID { get; set; }

		[StringIsUnicode(false)]
		public string ExternalPaymentID { get; set; }

		/// <summary>
		/// CardTypeID is a bare int? with no ForeignKey attribute or navigation, so this class
		/// declares no relationship for it.
		/// </summary>
		public int? CardTypeID { get; set; }

		[StringIsUnicode(false)]
		public string CardMask { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string CVV { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string AVS { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string Last4CardDigits { get; set; }

		/// <summary>
		/// ExpirationMonth and ExpirationYear are plain ints with no range attribute, so values
		/// such as 13 are not rejected by this class.
		/// </summary>
		public int? ExpirationMonth { get; set; }

		public int? ExpirationYear { get; set; }

		[StringIsUnicode(false)]
		public string TransactionNumber { get; set; }

		[ForeignKey("BillingContact")]
		public int? BillingContactID { get; set; }
		public virtual Contact BillingContact { get; set; }

		[ForeignKey("PaymentMethod")]
		public int? PaymentMethodID { get; set; }
		public virtual PaymentMethod PaymentMethod { get; set; }

		public virtual ICollection<SalesOrderPayment> SalesOrderPayments { get; set; }

		public virtual ICollection<Subscription> Subscriptions { get; set; }

		public virtual ICollection<SubscriptionHistory> SubscriptionHistories { get; set; }
	}
}
