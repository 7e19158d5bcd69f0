/*
 * One payment: amount, card data as sent by the client, and the gateway answer (authorization,
 * receipt, references). Card number and CVV are only carried through, never stored here.
 */
using System;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <summary>
	/// Every field here is nullable or a reference, so null means not set, distinct from a zero
	/// Amount or a false Authorized.
	/// </summary>
	public class PaymentModel : BaseModel, IPaymentModel
	{
		public decimal? Amount { get; set; }
		public string PaymentData { get; set; }
		public bool? Authorized { get; set; }
		public string AuthCode { get; set; }
		public bool? Received { get; set; }
		/// <summary>
		/// These four timestamps are separate, and none is set from another here. Authorized and
		/// AuthDate, or Received and ReceivedDate, can therefore disagree.
		/// </summary>
		public DateTime? StatusDate { get; set; }
		public DateTime? AuthDate { get; set; }
		public DateTime? ReceivedDate { get; set; }
		public DateTime? PaymentDate { get; set; }
		public string ReferenceNo { get; set; }
		public string Response { get; set; }
		public string ExternalCustomerID { get; set; }
		public string ExternalPaymentID { get; set; }
		public int? CardTypeID { get; set; }
		public string CardNumber { get; set; }
		public string CardMask { get; set; }
		public string CVV { get; set; }
		public string AVS { get; set; }
		public string Last4CardDigits { get; set; }
		/// <summary>
		/// Month and year are held as given; nothing here checks their range.
		/// </summary>
		public int? ExpirationMonth { get; set; }
		public int? ExpirationYear { get; set; }
		public string TransactionNumber { get; set; }
		public string Token { get; set; }
		public int? BillingContactID { get; set; }
		public int? PaymentMethodID { get; set; }
		public string PaymentMethodName { get; set; }
		public int? StatusID { get; set; }
		public int? TypeID { get; set; }
		public CartModel Cart { get; set; }
		/// <summary>
		/// The interface setter casts to CartModel, so assigning any other ICartModel class throws
		/// InvalidCastException. Null passes through as null.
		/// </summary>
		ICartModel IPaymentModel.Cart { get { return Cart; } set { Cart = (CartModel)value; } }
	}
}
