/*
 * Runs cart checkout for the session's shopping cart, either through PayPal in two steps or in one
 * step through the configured payment provider. PaypalCheckout must run first: on success it
 * clears the session cart and stores its request under "CurrentCartModel". PaypalCheckoutReturn
 * reads that model back, adds the returned token and payer ID, reloads the cart and completes the
 * payment. Checkout charges the cart and clears it once an order ID exists. It then sends the
 * customer and back-office notifications, so a failed email only adds text to ErrorMessage.
 */
using MileTro.Utilities;
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using MileTro.Controller;
using MileTro.Integration.Payment;
using MileTro.Models;
using MileTro.Service.Integrations;
using ServiceStack;

namespace MileTro.Framework.Shopping {
	public class CheckoutService : MileTroServiceBase {
		public CheckoutResult Any(PaypalCheckoutReturn request) {
			// The is test fails both for a missing entry and for one of another type, so calling
			// this before a successful PaypalCheckout throws.
			if(!(SessionBag["CurrentCartModel"] is CheckoutModel)) {
				throw new InvalidOperationException("There is no current checkout model in session - you must call PaypalCheckout");
			}

			var currentModel = (CheckoutModel)SessionBag["CurrentCartModel"];
			currentModel.Token = request.Token;
			// PayerID is kept in CustomKey of the stored model, which is then passed to
			// DoPayPalCheckoutReturnAction with the cart.
			currentModel.CustomKey = request.PayerID;

			if(CurrentAccount != null && CurrentAccount.IsOnHold) {
				return new CheckoutResult { Succeeded = false, ErrorMessage = "Your account is currently on hold. Please contact customer support for assistance." };
			}

			var taxProvider = new TaxProvider();
			// PaypalCheckout set CartID to the session cart before storing the model, so that ID
			// is used; SessionCartGuid is only the fallback when CartID is null. Without an
			// account the cart is treated as taxable.
			var cart = Workflows.Carts.Get(currentModel.CartID ?? SessionCartGuid, CurrentAccountPricePointKey, "Cart", taxProvider: taxProvider, isTaxable: CurrentAccount?.IsTaxable ?? true);
			var result = Workflows.PayPalCheckout.DoPayPalCheckoutReturnAction(currentModel, cart, CurrentAccountPricePointKey, taxProvider, CurrentAccount?.IsTaxable ?? true, CurrentUser);

			return (CheckoutResult)result;
		}

		[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", MessageId = "System.Exception", Justification = "Catch all to return error message.")]
		public CheckoutResult Any(PaypalCheckout request) {
			if(CurrentAccount != null && CurrentAccount.IsOnHold) {
				return new CheckoutResult { Succeeded = false, ErrorMessage = "ERROR! Your account is currently on hold. Please contact customer support for assistance." };
			}

			var taxProvider = new TaxProvider();
			var cart = Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, "Cart", taxProvider: taxProvider, isTaxable: CurrentAccount?.IsTaxable ?? true);
			// The cart ID and user name are written onto the request before the checkout call, so
			// the same object later stored in session still carries them.
			request.CartID = SessionCartGuid;
			request.ExternalUserID = CurrentUserName;
			var result = Workflows.PayPalCheckout.DoPayPalCheckout(request, cart);
			if(!result.Succeeded) {
				return (CheckoutResult)result;
			}
			// The cart cookie and session entry are cleared only after success, so a failed PayPal
			// checkout leaves the cart in place for another try.
			Response.SetPermanentCookie("ShoppingCart", null);
			SessionBag[CartSessionId] = null;
			SessionBag["CurrentCartModel"] = request;
			return (CheckoutResult)result;
		}

		[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", MessageId = "System.Exception", Justification = "Catch all to return error message.")]
		public CheckoutResult Any(Checkout request) {
			if(CurrentAccount?.IsOnHold ?? false) {
				return new CheckoutResult {
					Succeeded = false,
					ErrorMessage = "Your account is currently on hold. Please contact customer support for assistance."
				};
			}

			// The provider is chosen by the app setting SystemValues.Payment.Provider; if no
			// provider loads, the request throws before anything is charged.
			var paymentProviderIndex = ConfigurationManager.AppSettings["SystemValues.Payment.Provider"];
			var paymentProvider = PaymentProvider.GetPaymentProvider(paymentProviderIndex);

			if(paymentProvider == null) {
				throw new InvalidOperationException("Could not load a Payment Provider. Are your provider settings in the web config correct?");
			}

			request.CartID = SessionCartGuid;
			request.ExternalUserID = CurrentUserName;
			var taxProvider = new TaxProvider();
			var result = Workflows.Checkout.Checkout(request, paymentProvider, CurrentAccountPricePointKey, "Cart", taxProvider: taxProvider, isTaxable: CurrentAccount?.IsTaxable ?? true);

			var nController = new NotificationController(Workflows);

			// A result reporting success but with no OrderID is turned into a failure, so the cart
			// is kept and no notifications go out.
			if(!result.OrderID.HasValue || !result.Succeeded) {
				result.Succeeded = false;
				return (CheckoutResult)result;
			}

			Response.SetPermanentCookie("ShoppingCart", null);
			SessionBag[CartSessionId] = null;

			// Each notification has its own try block: a failure in the first still lets the
			// second run, and neither undoes the succeeded order. Each error adds a line to
			// ErrorMessage.
			try {
				nController.SendSalesOrderConfirmation(request.Billing.Email1, request.Billing.FirstName, request.Billing.LastName, result.OrderID.Value, result.PaymentTransactionID, request.PurchaseOrder);
			} catch(Exception e) {
				System.Diagnostics.Debug.WriteLine(e);
				if(result.ErrorMessage == null) {
					result.ErrorMessage = "";
				}

				result.ErrorMessage += "There was an error sending the customer order confirmation.\r\n";
			}

			try {
				nController.SendSalesOrderInternalNotification(result.OrderID.Value, result.PaymentTransactionID, request.PurchaseOrder);
			} catch(Exception e) {
				System.Diagnostics.Debug.WriteLine(e);
				if(result.ErrorMessage == null) {
					result.ErrorMessage = "";
				}

				result.ErrorMessage += "There was an error sending the back-office order confirmation.\r\n";
			}

			return (CheckoutResult)result;
		}
	}
}
