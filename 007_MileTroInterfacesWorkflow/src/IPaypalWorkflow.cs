/*
 * DoPayPalCheckout takes a checkout model and cart. The return action also takes a price point
 * key, a tax provider, an optional taxable flag and the current user.
 */
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;

namespace MileTro.Interfaces.Workflow
{
	public interface IPaypalWorkflow
	{
		ICheckoutResult DoPayPalCheckout(ICheckoutModel checkoutModel, ICartModel cart);
		ICheckoutResult DoPayPalCheckoutReturnAction(ICheckoutModel checkoutModel, ICartModel cart, string currentAccountPricePointKey, ITaxProvider taxProvider, bool? isTaxable, IUserModel currentUser);
	}
}
