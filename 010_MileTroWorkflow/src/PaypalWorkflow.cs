/*
 * PayPal Express checkout in two steps. DoPayPalCheckout asks PayPal for a checkout token for the
 * cart's total (the shopper then agrees at PayPal); DoPayPalCheckoutReturnAction, called when the
 * shopper comes back with the token and payer ID, takes the payment and, once PayPal approves it,
 * makes the sales order from the cart.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using Integration.Payment;
	using Interfaces.Models;
	using Interfaces.Providers;
	using Interfaces.Workflow;
	using Models;

	public class PaypalWorkflow : IPaypalWorkflow
	{
		private ISalesOrderWorkflow SalesOrderWorkflow { get; }
		private IUserWorkflow UserWorkflow { get; }
		/// <summary>
		/// It is made here rather than passed in, so both constructors get their own
		/// PayPalExpressCheckout, and the two checkout steps reach PayPal only through it.
		/// </summary>
		private PayPalExpressCheckout PayPal { get; } = new PayPalExpressCheckout();

		public PaypalWorkflow()
		{
			// Resolves both workflows from the shared container, which must be configured before
			// this constructor runs.
			SalesOrderWorkflow = RegistryLoader.ContainerInstance.GetInstance<ISalesOrderWorkflow>();
			UserWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserWorkflow>();
		}

		public PaypalWorkflow(ISalesOrderWorkflow salesOrderWorkflow, IUserWorkflow userWorkflow)
		{
			SalesOrderWorkflow = salesOrderWorkflow;
			UserWorkflow = userWorkflow;
		}

		public ICheckoutResult DoPayPalCheckout(ICheckoutModel checkoutModel, ICartModel cart)
		{
			Contract.Requires<ArgumentNullException>(checkoutModel != null && cart != null);
			// A missing or empty item list fails before any PayPal call, so no token is requested.
			if (cart.SalesItems == null || !cart.SalesItems.Any())
				return new CheckoutResult { Succeeded = false, ErrorMessage = "ERROR! Your cart was empty." };
			// Uses cart.Totals.Total as the amount, so Totals must be set on the cart.
			var token = PayPal.SetExpressCheckout(cart.Totals.Total);
			// The token is stored even when it is null, so a failed request also clears any
			// earlier token that the return step would read.
			checkoutModel.Token = token;
			return token == null
				? new CheckoutResult { Succeeded = false, ErrorMessage = "ERROR! PayPal did not accept the checkout." }
				: new CheckoutResult { Succeeded = true, Token = token };
		}

		public ICheckoutResult DoPayPalCheckoutReturnAction(ICheckoutModel checkoutModel, ICartModel cart, string currentAccountPricePointKey, ITaxProvider taxProvider, bool? isTaxable, IUserModel currentUser)
		{
			Contract.Requires<ArgumentNullException>(checkoutModel != null && cart != null);
			if (cart.SalesItems == null || !cart.SalesItems.Any())
				return new CheckoutResult { Succeeded = false, ErrorMessage = "ERROR! Your cart was empty." };
			// A given user wins; only when none is given is the user looked up by ExternalUserID.
			var user = currentUser ?? UserWorkflow.Get(checkoutModel.ExternalUserID);
			if (user == null)
				return new CheckoutResult { Succeeded = false, ErrorMessage = "ERROR! The current user could not be determined." };
			// Charges the total of the cart as passed now, not the amount the token was made for,
			// using the token and CustomKey from the checkout model.
			var response = PayPal.DoExpressCheckoutPayment(checkoutModel.Token, checkoutModel.CustomKey, cart.Totals.Total);
			if (!response.Approved)
				return new CheckoutResult { Succeeded = false, ErrorMessage = "ERROR! Your transaction was not approved by the payment provider!" };
			// When the checkout model has no cart ID, the cart's session ID is used as the cart ID
			// handed to the order workflow.
			checkoutModel.CartID = checkoutModel.CartID ?? cart.SessionID;
			// A null isTaxable counts as taxable, and the gateway's transaction ID goes with the
			// new order.
			var order = SalesOrderWorkflow.CreateViaCheckoutProcess(checkoutModel, currentAccountPricePointKey, user, response.TransactionID, taxProvider, isTaxable ?? true);
			return new CheckoutResult { Succeeded = true, OrderID = order.ID, PaymentTransactionID = response.TransactionID, Token = checkoutModel.Token };
		}
	}
}
