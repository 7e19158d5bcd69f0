// Stand-in for the card payment gateways (no billing service can be had here): every
// authorization is declined. Only the tests may switch it to approve (StandIn.Approve is internal).
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MileTro.Tests")]

namespace MileTro.Integration.Payment
{
	/// <summary>The switch of the billing stand-ins; internal, so only the tests can set it.</summary>
	internal static class StandIn
	{
		internal static bool Approve;
	}

	public class PaymentResponse : IPaymentResponse
	{
		public bool Approved { get; set; }
		public string AuthorizationCode { get; set; }
		public string TransactionID { get; set; }
	}

	public class PaymentProvider : IPaymentProvider
	{
		/// <summary>Every provider name gets the stand-in gateway.</summary>
		public static IPaymentProvider GetPaymentProvider(string name) => new PaymentProvider();

		public IPaymentResponse Authorize(IPaymentModel payment, IContactModel billing, IContactModel shipping) => Answer("AUTH");

		public IPaymentResponse AuthorizeAndACapture(IPaymentModel payment, IContactModel billing, IContactModel shipping) => Answer("CAPT");

		private static IPaymentResponse Answer(string kind) => StandIn.Approve
			? new PaymentResponse { Approved = true, AuthorizationCode = kind + "-TEST", TransactionID = System.Guid.NewGuid().ToString("N") }
			: new PaymentResponse { Approved = false };
	}
}
