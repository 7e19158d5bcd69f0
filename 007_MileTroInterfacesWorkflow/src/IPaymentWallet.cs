using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Integrations
{
	/// <summary>
	/// The answer of a payment wallet: whether it was approved, and the token of the stored profile.
	/// </summary>
	public interface IPaymentWalletResponse
	{
		bool Approved { get; }
		string Token { get; }
	}

	/// <summary>
	/// Stores customer payment profiles with a payment gateway.
	/// </summary>
	public interface IPaymentWallet
	{
		IPaymentWalletResponse CreateCustomerProfile(IPaymentModel payment, IContactModel contact);
		IPaymentWalletResponse UpdateCustomerProfile(IPaymentModel payment, IContactModel contact);
		IPaymentWalletResponse DeleteCustomerProfile(IPaymentModel payment);
	}
}
