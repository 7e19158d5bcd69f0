/*
 * Builds a payment request from checkout card details, a caller-supplied amount and the cart.
 */
using MileTro.Interfaces.Models;
using MileTro.Models;
using System;

namespace MileTro.Models
{
    public static class CheckoutExtentions
    {
        public static IPaymentModel ToPaymentModel(this ICheckoutModel model, decimal amount, ICartModel cart)
        {
            if (model == null) throw new ArgumentNullException("model");
            // Only model is checked for null; a null cart stays null, while an ICartModel that is
            // not a CartModel throws InvalidCastException.
            return new PaymentModel()
            {
                Amount = amount,
                CardNumber = model.CardNumber,
                CVV = model.CVV,
                ExpirationMonth = model.ExpirationMonth,
                ExpirationYear = model.ExpirationYear,
                Cart = (CartModel)cart
            };
        }
    }
}
