/*
 * Declares the cart item workflow over sales item base models and cart item entities. It adds
 * purchasability and quantity checks, a buffer SKU add, a paged search, and create, update and
 * deactivate overloads scoped by a nullable cart session GUID and a cart type string. The create
 * overloads differ in what they return: a list of models, a single model priced with an explicit
 * price factory and price point key, or the cart item entity itself.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Factories;
using MileTro.Interfaces.Models;
using System;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface ICartItemWorkflow : IWorkflowForNameableBases<ISalesItemBaseModel, ISalesItemBaseSearchModel, ICartItem, CartItem>, IWorkflowForBases<ISalesItemBaseModel, ISalesItemBaseSearchModel, ICartItem, CartItem>, IWorkflowBaseHasAll<ISalesItemBaseModel, ISalesItemBaseSearchModel, ICartItem, CartItem>, IWorkflowBaseHasMaps<CartItem, ISalesItemBaseModel>, IWorkflowHasCache<ISalesItemBaseModel>, IWorkflowBaseHasGet<ISalesItemBaseModel, ISalesItemBaseSearchModel>, IWorkflowBaseHasCreateUpdate<ISalesItemBaseModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		bool CheckIfProductIsPurchasableByCurrentAccount(string currentAccountTypeName, int productID, IReadOnlyDictionary<string,string> restrictionKeys);
		/// <summary>
		/// quantity is passed by ref, so an implementation can write a changed quantity back to the
		/// caller's variable while the bool reports the check.
		/// </summary>
		bool CheckIfProductQuantityMeetsMinimumAndMaximumPurchaseQuantities(ref decimal quantity, int productID);
		bool AddBufferSkuCartItem(Guid? cartGuid, string bufferSkuSEOURL, string amountToFill, string accountPriceKey, int? currentUserID);
		List<ICartItemSearchResultModel> Search(ICartItemSearchModel search, out int totalPages, out int totalCount);
		List<ISalesItemBaseModel> Create(List<ISalesItemBaseModel> models, Guid? cartSessionId, string cartType, bool addAttributes, int? currentUserID);
		ISalesItemBaseModel Create(ISalesItemBaseModel model, Guid? cartSessionID, string cartType, bool addAttributes, IPriceFactory priceFactory, string accountPricePointKey, int? currentUserID);
		/// <summary>
		/// Unlike the model-returning overload, this one takes no price factory or price point key
		/// and returns the ICartItem entity.
		/// </summary>
		ICartItem Create(ISalesItemBaseModel model, Guid? cartSessionID, string cartType, bool addAttributes, int? currentUserID);
		bool Update(List<ISalesItemBaseModel> models, Guid? cartSessionId, string cartType);
		bool Update(ISalesItemBaseModel model, Guid? cartSessionId, string cartType);
		bool Deactivate(int productID, string typeName, Guid? cartSessionID);
	}
}
