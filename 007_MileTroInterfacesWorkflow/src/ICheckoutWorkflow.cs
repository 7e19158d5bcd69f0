/*
 * Declares the checkout workflow over the checkout types and adds one checkout call.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;

namespace MileTro.Interfaces.Workflow
{
	public interface ICheckoutWorkflow : IWorkflowForBases<ICheckoutModel, ICheckoutSearchModel, ICheckout, Checkout>, IWorkflowBaseHasAll<ICheckoutModel, ICheckoutSearchModel, ICheckout, Checkout>, IWorkflowBaseHasMaps<Checkout, ICheckoutModel>, IWorkflowHasCache<ICheckoutModel>, IWorkflowBaseHasGet<ICheckoutModel, ICheckoutSearchModel>, IWorkflowBaseHasCreateUpdate<ICheckoutModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// Takes the checkout model with a payment provider, price point key, cart type, tax
		/// provider and taxable flag, and returns an ICheckoutResult rather than a bool.
		/// </summary>
		ICheckoutResult Checkout(ICheckoutModel checkout, IPaymentProvider gateway, string accountPricePointKey, string cartType, ITaxProvider taxProvider, bool isTaxable);
	}
}
