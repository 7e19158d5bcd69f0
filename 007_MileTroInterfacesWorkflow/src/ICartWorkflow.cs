/*
 * Declares the cart workflow on the sales collection base contract, which ties carts to their
 * statuses, types, items, applied discounts and attributes. It adds cart lookups, shipment rates,
 * checkout validation, fee addition and a GUID existence check.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Factories;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Providers.Shipments;
using System;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface ICartWorkflow : IWorkflowForSalesCollectionBases<ICartModel, ICartSearchModel, ICart, Cart, CartStatus, CartType, ICartItem, CartItem, CartItemStatus, AppliedCartDiscount, CartAttribute>, IWorkflowForBases<ICartModel, ICartSearchModel, ICart, Cart>, IWorkflowBaseHasAll<ICartModel, ICartSearchModel, ICart, Cart>, IWorkflowBaseHasMaps<Cart, ICartModel>, IWorkflowHasCache<ICartModel>, IWorkflowBaseHasGet<ICartModel, ICartSearchModel>, IWorkflowBaseHasCreateUpdate<ICartModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		List<IShipmentRate> GetShipmentRates(Guid? sessionCartGuid, string cartType, IAddressModel shipmentOrigin);
		/// <summary>
		/// Looks a cart up by nullable session GUID and cart type, with the price point key, tax
		/// provider and taxable flag passed in alongside.
		/// </summary>
		ICartModel Get(Guid? sessionId, string accountPricePointKey, string cartType, ITaxProvider taxProvider, bool isTaxable);
		ICartModel Get(string cartType, int userID);
		ICartValidationResultModel ValidateReadyForCheckout(ICartModel cart, IAccountModel currentAccount, IReadOnlyDictionary<string,string> productRestrictionKeys, ITaxProvider taxProvider);
		ICartModel AddCartFee(ICartModel currentCart, string amountToFee);
		/// <summary>
		/// Returns a nullable int, so callers must handle the null case for a session GUID.
		/// </summary>
		int? CheckExistsByGuid(Guid sessionID);
	}
}
