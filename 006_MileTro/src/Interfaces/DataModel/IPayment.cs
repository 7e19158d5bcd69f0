/*
 * Describes one payment record with its amount, card and authorization details and receipt state.
 * Most members are nullable, so a record can exist before it is authorized or received. It links
 * by ID to a billing contact and a payment method, and holds the sales orders and subscriptions
 * that use it. The navigation members carry XmlIgnore, so XML output holds only the IDs.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Every Sales Collection (Sales Order, Invoice, Quote) that has a pre-tax, ship and handling total should have one or more payment records attached.
	/// After all payment records are attached the totals in the sales collection can be re-checked to make sure totals equal up to the attached payment records.
	/// </summary>
	public interface IPayment
		: IHaveANullableTypeBase<PaymentType>, IHaveANullableStatusBase<PaymentStatus>, IBase
	{
		decimal? Amount { get; set; }
		string PaymentData { get; set; }
		bool? Authorized { get; set; }
		string AuthCode { get; set; }
		bool? Received { get; set; }
		DateTime? StatusDate { get; set; }
		DateTime? AuthDate { get; set; }
		DateTime? ReceivedDate { get; set; }
		string ReferenceNo { get; set; }
		string Response { get; set; }
		string ExternalCustomerID { get; set; }
		string ExternalPaymentID { get; set; }
		int? CardTypeID { get; set; }
		string CardMask { get; set; }
		string CVV { get; set; }
		string AVS { get; set; }
		string Last4CardDigits { get; set; }
		int? ExpirationMonth { get; set; }
		int? ExpirationYear { get; set; }
		string TransactionNumber { get; set; }

		/// <summary>
		/// This ID is nullable, so under Entity Framework conventions the billing contact is
		/// optional, and the BillingContact navigation below is resolved from this key.
		/// </summary>
		int? BillingContactID { get; set; }
		[XmlIgnore]
		Contact BillingContact { get; set; }
		int? PaymentMethodID { get; set; }
		[XmlIgnore]
		PaymentMethod PaymentMethod { get; set; }
		[XmlIgnore]
		ICollection<SalesOrderPayment> SalesOrderPayments { get; set; }
		[XmlIgnore]
		ICollection<Subscription> Subscriptions { get; set; }
		[XmlIgnore]
		ICollection<SubscriptionHistory> SubscriptionHistories { get; set; }
	}
}
