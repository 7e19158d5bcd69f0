/*
 * Declares the sales invoice workflow contract. It is built on the sales collection base contract,
 * typed with the invoice status, type, item, item status, applied discount and attribute classes,
 * plus the common get, list, create/update, deactivate, reactivate, delete, mapping and cache
 * contracts.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface ISalesInvoiceWorkflow
		: IWorkflowForSalesCollectionBases<ISalesInvoiceModel, ISalesInvoiceSearchModel, ISalesInvoice, SalesInvoice, SalesInvoiceStatus, SalesInvoiceType, ISalesInvoiceItem, SalesInvoiceItem, SalesInvoiceItemStatus, AppliedSalesInvoiceDiscount, SalesInvoiceAttribute>
		, IWorkflowForBases<ISalesInvoiceModel, ISalesInvoiceSearchModel, ISalesInvoice, SalesInvoice>
		, IWorkflowBaseHasAll<ISalesInvoiceModel, ISalesInvoiceSearchModel, ISalesInvoice, SalesInvoice>
		, IWorkflowBaseHasMaps<SalesInvoice, ISalesInvoiceModel>
		, IWorkflowHasCache<ISalesInvoiceModel>
		, IWorkflowBaseHasGet<ISalesInvoiceModel, ISalesInvoiceSearchModel>
		, IWorkflowBaseHasCreateUpdate<ISalesInvoiceModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		List<ISalesInvoiceModel> SearchForConnect(ISalesInvoiceSearchModel search);

		/// <summary>
		/// This Create and the Update below take a sales order id rather than an invoice model, and
		/// both return an invoice model.
		/// </summary>
		ISalesInvoiceModel Create(int salesOrderID);

		ISalesInvoiceModel Update(int salesOrderID);
	}
}
