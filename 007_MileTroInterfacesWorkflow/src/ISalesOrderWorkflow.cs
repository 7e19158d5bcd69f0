/*
 * Declares the sales order workflow contract. It is built on the sales collection base contract,
 * typed with the order status, type, item, item status, applied discount and attribute classes,
 * plus the common get, list, create/update, deactivate, reactivate, delete, mapping and cache
 * contracts. It adds sales-order operations for searching, splitting and checkout.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;
using MileTro.Interfaces.Providers;

namespace MileTro.Interfaces.Workflow
{
	public interface ISalesOrderWorkflow
		: IWorkflowForSalesCollectionBases<ISalesOrderModel, ISalesOrderSearchModel, ISalesOrder, SalesOrder, SalesOrderStatus, SalesOrderType, ISalesOrderItem, SalesOrderItem, SalesOrderItemStatus, AppliedSalesOrderDiscount, SalesOrderAttribute>
		, IWorkflowForBases<ISalesOrderModel, ISalesOrderSearchModel, ISalesOrder, SalesOrder>
		, IWorkflowBaseHasAll<ISalesOrderModel, ISalesOrderSearchModel, ISalesOrder, SalesOrder>
		, IWorkflowBaseHasMaps<SalesOrder, ISalesOrderModel>
		, IWorkflowHasCache<ISalesOrderModel>
		, IWorkflowBaseHasGet<ISalesOrderModel, ISalesOrderSearchModel>
		, IWorkflowBaseHasCreateUpdate<ISalesOrderModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		List<ISalesOrderModel> SearchForConnect(ISalesOrderSearchModel search);

		ISplitSalesOrderResult SplitSalesOrderIntoSubOrdersBasedOnItemStatuses(int id);

		/// <summary>
		/// The caller passes the tax provider and the isTaxable flag on each call, so the caller
		/// picks the provider. The payment transaction id arrives as a string.
		/// </summary>
		ISalesOrderModel CreateViaCheckoutProcess(ICheckoutModel checkout, string accountPricePointKey, IUserModel user, string paymentTransID, ITaxProvider taxProvider, bool isTaxable);
	}
}
