// Stand-in for the card vault (customer payment profiles at the gateway): every request is
// declined and no token is given, unless the tests switch StandIn.Approve on.
using MileTro.Interfaces.Integrations;
using MileTro.Interfaces.Models;

namespace MileTro.Integration.Payment
{
	public class PaymentWalletResponse : IPaymentWalletResponse
	{
		public bool Approved { get; set; }
		public string Token { get; set; }
	}

	public class PaymentWallet : IPaymentWallet
	{
		public IPaymentWalletResponse CreateCustomerProfile(IPaymentModel payment, IContactModel contact) => Answer();

		public IPaymentWalletResponse UpdateCustomerProfile(IPaymentModel payment, IContactModel contact) => Answer();

		public IPaymentWalletResponse DeleteCustomerProfile(IPaymentModel payment) => Answer();

		private static IPaymentWalletResponse Answer() => StandIn.Approve
			? new PaymentWalletResponse { Approved = true, Token = System.Guid.NewGuid().ToString("N") }
			: new PaymentWalletResponse { Approved = false };
	}
}
