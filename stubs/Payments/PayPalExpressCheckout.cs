// Stand-in for PayPal Express Checkout (no billing service can be had here): no checkout token is
// handed out and every payment is declined/unpaid, unless the tests switch StandIn.Approve on.
using MileTro.Interfaces.Providers;

namespace MileTro.Integration.Payment
{
	public class PayPalExpressCheckout
	{
		/// <summary>Asks for a checkout token for the amount; null when PayPal declines.</summary>
		public string SetExpressCheckout(decimal amount) => StandIn.Approve ? "EC-" + System.Guid.NewGuid().ToString("N") : null;

		/// <summary>Takes the payment the payer agreed to under the token.</summary>
		public IPaymentResponse DoExpressCheckoutPayment(string token, string payerID, decimal amount) => StandIn.Approve && !string.IsNullOrWhiteSpace(token)
			? new PaymentResponse { Approved = true, AuthorizationCode = token, TransactionID = System.Guid.NewGuid().ToString("N") }
			: new PaymentResponse { Approved = false };
	}
}
