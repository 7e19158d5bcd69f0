using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Providers
{
	/// <summary>
	/// The answer of a payment gateway.
	/// </summary>
	public interface IPaymentResponse
	{
		bool Approved { get; }
		string AuthorizationCode { get; }
		string TransactionID { get; }
	}

	/// <summary>
	/// A payment gateway that authorizes, or authorizes and captures, a payment.
	/// </summary>
	public interface IPaymentProvider
	{
		IPaymentResponse Authorize(IPaymentModel payment, IContactModel billing, IContactModel shipping);
		IPaymentResponse AuthorizeAndACapture(IPaymentModel payment, IContactModel billing, IContactModel shipping);
	}
}
