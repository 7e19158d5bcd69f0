/*
 * Runs a checkout: finds or creates the user, loads the cart, applies discounts to its totals, can
 * fill card data from a stored wallet, charges the payment gateway when needed, and then creates
 * the sales order. Failures come back as a result with Succeeded false and a message rather than
 * an exception, apart from contract checks. The payment mode is read from app settings and kept in
 * a static field. Collaborating workflows come from the container or from constructor arguments.
 */
#region

using System;
using System.Configuration;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using DataModel = MileTro.DataModel;

#endregion

namespace MileTro.Workflow
{
	public class CheckoutWorkflow : WorkflowForBases<ICheckoutModel, ICheckoutSearchModel, ICheckout, DataModel.Checkout>, ICheckoutWorkflow
	{
		private IUserWorkflow UserWorkflow { get; }
		private ICartWorkflow CartWorkflow { get; }
		private ISalesOrderWorkflow SalesOrderWorkflow { get; }
		private IWalletWorkflow WalletWorkflow { get; }
		private static string paymentProcess;
		/// <summary>
		/// A setting of "AuthorizeOnly" authorizes without capturing; any other value, including a
		/// missing one, authorizes and captures. A missing setting stays null, so it is read again
		/// on each access.
		/// </summary>
		private static string PaymentProcess { get { return paymentProcess ?? (paymentProcess = ConfigurationManager.AppSettings["SystemValues.Payment.PaymentProcess"]); } }

		#region Checkout

		public ICheckoutResult Checkout(ICheckoutModel checkout, IPaymentProvider gateway, string accountPricePointKey, string cartType, ITaxProvider taxProvider, bool isTaxable)
		{
			Contract.Requires<ArgumentNullException>(checkout != null);
			// A purchase order number lets checkout go ahead with no gateway; without one a
			// gateway is required.
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(checkout.PurchaseOrder) || gateway != null, "ERROR! No gateway found, are your Payment Provider settings in the web.appSettings.config file correct?");
			Contract.Ensures(Contract.Result<ICheckoutResult>() != null);
			// Determine the User
			var user = UserWorkflow.Get(checkout.ExternalUserID);
			// Create user if they don't exist (e.g. asp.net usernames)
			if (user == null)
			{
				// The new user takes the external ID as its user name, plus the billing contact
				// and address, so checkout.Billing must not be null on this path.
				user = RegistryLoader.ContainerInstance.GetInstance<IUserModel>();
				user.UserName = checkout.ExternalUserID;
				user.StatusID = 1;
				user.TypeID = 1;
				user.Contact = checkout.Billing;
				user.BillingAddress = checkout.Billing.Address;
				user = UserWorkflow.Create(user);
			}
			// Load the Cart
			var cart = CartWorkflow.Get(checkout.CartID, accountPricePointKey, cartType, taxProvider, isTaxable);
			// If the cart is empty, bail out
			if (cart.SalesItems.Any() == false)
			{
				return new CheckoutResult
				{
					Succeeded = false,
					ErrorMessage = "ERROR! Your cart was empty."
				};
			}
			// Check discounts
			bool storeCcInCheckout;
			// A missing or unparseable setting leaves the flag false, so any WalletID is then
			// ignored.
			bool.TryParse(ConfigurationManager.AppSettings["SystemValues.Wallet.StoreCreditCard"], out storeCcInCheckout);
			var discountWorkflow = new DiscountFactory(EntityContext, cart);
			discountWorkflow.ResolveCurrentDiscounts();
			// Totals are replaced before payment, so the gateway is charged the discounted total.
			cart.Totals = discountWorkflow.GetCartTotals(cart.Totals);
			// Case: Wallet Checkout, trust the wallet for CC data
			if (checkout.WalletID.HasValue && checkout.WalletID.Value != 0 && storeCcInCheckout)
			{
				// Wallet lookup is keyed by account, so a user with no account cannot use a
				// wallet.
				if (user.AccountID.HasValue == false)
					return new CheckoutResult
					{
						Succeeded = false,
						ErrorMessage = "ERROR! A wallet entry was set to be used but the current account could not be determined. Is your User assigned to an Account?"
					};
				var wallet = WalletWorkflow.GetDecryptedWallet(user.AccountID.Value, checkout.WalletID.Value);
				checkout.CardNumber = wallet.CreditCardNumber;
				checkout.ExpirationMonth = wallet.ExpirationMonth;
				checkout.ExpirationYear = wallet.ExpirationYear;
				checkout.CardType = wallet.CardType;
			}
			// Setup variables
			var result = new CheckoutResult();
			bool isApproved;
			// Case: Purchase Order or Free Checkout, skip processing, all that matters is that we have an order to attach to
			if (string.IsNullOrWhiteSpace(checkout.PurchaseOrder) && cart.Totals.Total > 0)
			{
				IPaymentResponse response;
				switch (PaymentProcess)
				{
					case "AuthorizeOnly":
						response = gateway.Authorize(checkout.ToPaymentModel(cart.Totals.Total, cart), checkout.Billing, checkout.Shipping);
						result.Token = response.AuthorizationCode;
						break;
					default:
						response = gateway.AuthorizeAndACapture(checkout.ToPaymentModel(cart.Totals.Total, cart), checkout.Billing, checkout.Shipping);
						result.PaymentTransactionID = response.TransactionID;
						break;
				}
				isApproved = response.Approved;
			}
			// No payment needed, automatic success
			else
			{
				isApproved = true;
			}
			// Did it succeed?
			if (isApproved == false)
			{
				return new CheckoutResult
				{
					Succeeded = false,
					ErrorMessage = "ERROR! Your transaction was not approved by the payment provider!"
				};
			}
			// Create Order
			var order = SalesOrderWorkflow.CreateViaCheckoutProcess(checkout, accountPricePointKey, user, result.PaymentTransactionID ?? result.Token, taxProvider, isTaxable);
			result.OrderID = order.ID;
			// Checkout Complete!
			result.Succeeded = true;
			return result;
		}

		#endregion

		/// <summary>
		/// Resolves each collaborator from the global container instead of taking them as
		/// arguments.
		/// </summary>
		public CheckoutWorkflow()
		{
			this.CartWorkflow = RegistryLoader.ContainerInstance.GetInstance<ICartWorkflow>();
			this.SalesOrderWorkflow = RegistryLoader.ContainerInstance.GetInstance<ISalesOrderWorkflow>();
			this.UserWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserWorkflow>();
			this.WalletWorkflow = RegistryLoader.ContainerInstance.GetInstance<IWalletWorkflow>();
		}
		public CheckoutWorkflow(IMileTroEntities context, ICartWorkflow cartWorkflow, ISalesOrderWorkflow salesOrderWorkflow, IUserWorkflow userWorkflow, IWalletWorkflow walletWorkflow)
			: base(context)
		{
			this.CartWorkflow = cartWorkflow;
			this.SalesOrderWorkflow = salesOrderWorkflow;
			this.UserWorkflow = userWorkflow;
			this.WalletWorkflow = walletWorkflow;
		}
		/// <summary>
		/// Also hands a second context to the base class, which decides how it is used.
		/// </summary>
		public CheckoutWorkflow(IMileTroEntities context, IMileTroEntities altContext, ICartWorkflow cartWorkflow, ISalesOrderWorkflow salesOrderWorkflow, IUserWorkflow userWorkflow, IWalletWorkflow walletWorkflow)
			: base(context, altContext)
		{
			this.CartWorkflow = cartWorkflow;
			this.SalesOrderWorkflow = salesOrderWorkflow;
			this.UserWorkflow = userWorkflow;
			this.WalletWorkflow = walletWorkflow;
		}
		/// <summary>
		/// Checkout entities are read from the context's Checkouts set.
		/// </summary>
		protected override IDbSet<DataModel.Checkout> GetDbSet()
		{
			return EntityContext.Checkouts;
		}
		/// <summary>
		/// Each mapper property delegates to the matching BaseModelMapper function for converting a
		/// Checkout entity to its model.
		/// </summary>
		public override Func<DataModel.Checkout, ICheckoutModel> MapFromConcreteFull { get { return BaseModelMapper.MapCheckoutModelFromEntityFull; } }
		public override Func<DataModel.Checkout, ICheckoutModel> MapFromConcreteLite { get { return BaseModelMapper.MapCheckoutModelFromEntityLite; } }
		public override Func<DataModel.Checkout, ICheckoutModel> MapFromConcreteList { get { return BaseModelMapper.MapCheckoutModelFromEntityList; } }
	}
}
