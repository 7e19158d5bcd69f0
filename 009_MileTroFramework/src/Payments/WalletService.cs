/*
 * Lets the signed-in account read its stored cards and create, update or deactivate one, each
 * through Workflows.Wallets. None of these routes carries [Authenticate], so every handler first
 * checks CurrentAccount and its ID and throws UnauthorizedAccessException when either is missing.
 * Update and deactivate also reload the account's wallet and reject a card ID it does not contain.
 * Every create, update and deactivate call passes a new PaymentWallet instance to the workflow.
 */
using System.Linq;
using ServiceStack;
using MileTro.Interfaces.Workflow;
using MileTro.Interfaces.Models;
using MileTro.Models;
using MileTro.Integration.Payment;

namespace MileTro.Framework.Payments
{
	/// <summary>
	/// Credit Card Model
	/// </summary>
	[Route("/Wallet/CurrentAccount", "GET", Summary = "Use to get the credit card store for an account")]
	public class GetCurrentAccountWallet : IReturn<System.Collections.Generic.List<WalletModel>>
	{
	}

	[Route("/Wallet/Card/Create", "POST", Summary = "Use to get the credit card store for an account")]
	public class CreateCreditCard : WalletModel, IReturn<WalletModel>
	{
	}

	[Route("/Wallet/Card/Update/{ID}", "POST", Summary = "Use to update the creditCard info in the wallet")]
	public class UpdateCreditCard : WalletModel, IReturn<WalletModel>
	{
	}

	[Route("/Wallet/Card/Deactivate/{ID}", "POST", Summary = "Use to deactivate credit card in wallet")]
	public class DeactivateCreditCard : ImplementsID, IReturn<bool>
	{
	}

	public class WalletService : MileTroServiceBase
	{
		public System.Collections.Generic.List<WalletModel> Any(GetCurrentAccountWallet request)
		{
			//	Assure logged in
			if (CurrentAccount == null || CurrentAccount.ID == null)
			{
				throw new System.UnauthorizedAccessException();
			}

			var wallets = Workflows.Wallets.GetAccountWallet(CurrentAccount.ID.Value);
			// When the workflow returns null, the null-conditional makes the response null rather
			// than an empty list.
			var walletList = wallets?.Cast<WalletModel>().ToList();
			return walletList;
		}

		public WalletModel Any(CreateCreditCard request)
		{
			//	Assure logged in
			if (CurrentAccount == null || CurrentAccount.ID == null)
			{
				throw new System.UnauthorizedAccessException();
			}

			// Only sign-in is checked here; the request model goes to the workflow as received.
			var wallet = Workflows.Wallets.CreateCreditCard(request, new PaymentWallet());
			return (WalletModel)wallet;
		}

		public WalletModel Any(UpdateCreditCard request)
		{
			//	Assure logged in
			if (CurrentAccount == null || CurrentAccount.ID == null)
			{
				throw new System.UnauthorizedAccessException();
			}

			// Ownership test: with wallet card IDs 5 and 9, a request for ID 7 gives false and is
			// rejected, and a null wallet also gives false through the ?? fallback.
			var ownsCard = Workflows.Wallets.GetAccountWallet(CurrentAccount.ID.Value)?.Cast<WalletModel>().Any(w => w.ID == request.ID) ?? false;
			if (!ownsCard)
			{
				throw new System.UnauthorizedAccessException();
			}

			var wallet = Workflows.Wallets.UpdateCreditCard(request, new PaymentWallet());
			return (WalletModel)wallet;
		}

		public bool Any(DeactivateCreditCard request)
		{
			//	Assure logged in
			if (CurrentAccount == null || CurrentAccount.ID == null)
			{
				throw new System.UnauthorizedAccessException();
			}

			var ownsCard = Workflows.Wallets.GetAccountWallet(CurrentAccount.ID.Value)?.Cast<WalletModel>().Any(w => w.ID == request.ID) ?? false;
			if (!ownsCard)
			{
				throw new System.UnauthorizedAccessException();
			}

			return Workflows.Wallets.DeactivateCreditCard(request.ID, new PaymentWallet());
		}
	}
}
