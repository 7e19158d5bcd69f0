using System;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using SalesQuoteItemStatus = MileTro.DataModel.SalesQuoteItemStatus;

namespace MileTro.Workflow
{
	public class AssociateSalesQuoteSalesItems : AssociateSalesItemsWorkflowBase<ISalesQuoteModel, ISalesQuote, SalesQuoteStatus, SalesQuoteType, AppliedSalesQuoteDiscount, SalesQuoteAttribute, ISalesQuoteItem, SalesQuoteItem, ISalesQuoteItemStatus, SalesQuoteItemStatus, SalesQuoteItemAttribute, AppliedSalesQuoteItemDiscount, SalesQuoteItemVariation>, IAssociateSalesQuoteSalesItems
	{
		/// <summary>
		/// Constructor exists and initializes Inherited Dependency Injected properties
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AssociateSalesQuoteSalesItems(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Gets the entity database set for statuses.
		/// </summary>
		/// <returns>IDbSet&lt;QuoteItemStatus&gt;.</returns>
		protected override IDbSet<SalesQuoteItemStatus> GetEntityDbSetForStatuses()
		{
			return EntityContext.SalesQuoteItemStatuses;
		}

		/// <summary>
		/// Create a new object for database insertion, with the fields of its own.
		/// </summary>
		protected override ISalesQuoteItem ModelToNewObject(ISalesItemBaseModel model, DateTime timestamp)
		{
			var newentity = base.ModelToNewObject(model, timestamp);
			newentity.TrackingNumber = model.TrackingNumber;

			return newentity;
		}
	}
}
