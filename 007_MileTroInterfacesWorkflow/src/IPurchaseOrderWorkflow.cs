/*
 * Declares the purchase order workflow contract. It is built on the sales collection base
 * contract, typed with the purchase order status, type, item, item status, applied discount and
 * attribute classes. It also takes in the common get, list, create/update, deactivate, reactivate,
 * delete, mapping and cache contracts.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IPurchaseOrderWorkflow
		: IWorkflowForSalesCollectionBases<IPurchaseOrderModel, IPurchaseOrderSearchModel, IPurchaseOrder, PurchaseOrder, PurchaseOrderStatus, PurchaseOrderType, IPurchaseOrderItem, PurchaseOrderItem, PurchaseOrderItemStatus, AppliedPurchaseOrderDiscount, PurchaseOrderAttribute>
		, IWorkflowForBases<IPurchaseOrderModel, IPurchaseOrderSearchModel, IPurchaseOrder, PurchaseOrder>
		, IWorkflowBaseHasAll<IPurchaseOrderModel, IPurchaseOrderSearchModel, IPurchaseOrder, PurchaseOrder>
		, IWorkflowBaseHasMaps<PurchaseOrder, IPurchaseOrderModel>
		, IWorkflowHasCache<IPurchaseOrderModel>
		, IWorkflowBaseHasGet<IPurchaseOrderModel, IPurchaseOrderSearchModel>
		, IWorkflowBaseHasCreateUpdate<IPurchaseOrderModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// vendors is optional and defaults to null, so a call that passes only a cart id is valid.
		/// </summary>
		void Checkout(int cartId, List<int> vendors = null);
	}
}
