/*
 * Declares the sales quote workflow contract. It is built on the sales collection base contract,
 * typed with the quote status, type, item, item status, applied discount and attribute classes,
 * plus the common get, list, create/update, deactivate, reactivate, delete, mapping and cache
 * contracts.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface ISalesQuoteWorkflow
		: IWorkflowForSalesCollectionBases<ISalesQuoteModel, ISalesQuoteSearchModel, ISalesQuote, SalesQuote, SalesQuoteStatus, SalesQuoteType, ISalesQuoteItem, SalesQuoteItem, SalesQuoteItemStatus, AppliedSalesQuoteDiscount, SalesQuoteAttribute>
		, IWorkflowForBases<ISalesQuoteModel, ISalesQuoteSearchModel, ISalesQuote, SalesQuote>
		, IWorkflowBaseHasAll<ISalesQuoteModel, ISalesQuoteSearchModel, ISalesQuote, SalesQuote>
		, IWorkflowBaseHasMaps<SalesQuote, ISalesQuoteModel>
		, IWorkflowHasCache<ISalesQuoteModel>
		, IWorkflowBaseHasGet<ISalesQuoteModel, ISalesQuoteSearchModel>
		, IWorkflowBaseHasCreateUpdate<ISalesQuoteModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// Returns a list for the same search model type that the base Get takes.
		/// </summary>
		List<ISalesQuoteModel> SearchForConnect(ISalesQuoteSearchModel search);
	}
}
