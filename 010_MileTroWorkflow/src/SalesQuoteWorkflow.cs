/*
 * Handles sales quotes on top of the shared sales-collection workflow. It adds three association
 * helpers that run after base assignment and extra query filters for searches. It also supplies
 * the quote, status and type sets along with the quote and line-item mappers. The helpers come
 * from constructor arguments or, with no arguments, from the registry container. SearchForConnect
 * is a separate lighter search that returns the newest quotes first.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using MileTro.Mapper;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class SalesQuoteWorkflow : WorkflowForSalesCollectionBases<ISalesQuoteModel, ISalesQuoteSearchModel, ISalesQuote, SalesQuote, SalesQuoteStatus, SalesQuoteType, ISalesQuoteItem, SalesQuoteItem, SalesQuoteItemStatus, AppliedSalesQuoteDiscount, SalesQuoteAttribute>, ISalesQuoteWorkflow
	{
		private IAssociateNotesWorkflow<ISalesQuoteModel, ISalesQuote> AssociateNotesWorkflow
		{
			get;
		}
		private IAssociateSalesQuoteAttributes AssociateSalesQuoteAttributes
		{
			get;
		}
		private IAssociateSalesQuoteSalesItems AssociateSalesQuoteSalesItems
		{
			get;
		}
		/// <summary>
		/// All three associations get the same timestamp as the base assignment. They run in order:
		/// attributes, then sales items, then notes.
		/// </summary>
		protected override void AssignAdditionalProperties(ISalesQuote entity, ISalesQuoteModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			AssociateSalesQuoteAttributes.AssociateObjects(entity, model, timestamp);
			AssociateSalesQuoteSalesItems.AssociateObjects(entity, model, timestamp);
			AssociateNotesWorkflow.AssociateObjects(entity, model, timestamp);
		}
		/// <summary>
		/// Narrows the base filters in sequence: nullable type, nullable status, the MinDate to
		/// MaxDate range, then quote-specific criteria.
		/// </summary>
		protected override IQueryable<SalesQuote> FilterQueryByModelExtension(IQueryable<SalesQuote> query, ISalesQuoteSearchModel search)
		{
			return base.FilterQueryByModelExtension(query, search)
				.FilterByNullableHaveATypeSearchModel(search)
				.FilterByNullableHaveAStatusSearchModel(search)
				.FilterSalesCollectionsByDates(search.MinDate, search.MaxDate)
				.FilterSalesQuotesBySearchModel(search);
		}
		/// <summary>
		/// Applies only the active filter and the quote-specific filters. The type, status and date
		/// filters used in FilterQueryByModelExtension are not applied here.
		/// </summary>
		public List<ISalesQuoteModel> SearchForConnect(ISalesQuoteSearchModel search)
		{
			return GetDbSet()
					.FilterByActive()
					.FilterSalesQuotesBySearchModel(search)
					.OrderByDescending(so => so.CreatedDate)
					.ToList()
					.Select(BaseModelMapper.CreateSalesQuoteModelFromEntityLite)
					.ToList();
		}
		public SalesQuoteWorkflow()
		{
			AssociateNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<ISalesQuoteModel, ISalesQuote>>();
			AssociateSalesQuoteAttributes = RegistryLoader.ContainerInstance.GetInstance<IAssociateSalesQuoteAttributes>();
			AssociateSalesQuoteSalesItems = RegistryLoader.ContainerInstance.GetInstance<IAssociateSalesQuoteSalesItems>();
		}
		public SalesQuoteWorkflow(IMileTroEntities context, IAssociateNotesWorkflow<ISalesQuoteModel, ISalesQuote> associateNotesWorkflow, IAssociateSalesQuoteAttributes associateSalesQuoteAttributes, IAssociateSalesQuoteSalesItems associateSalesQuoteSalesItems) : base(context)
		{
			AssociateNotesWorkflow = associateNotesWorkflow;
			AssociateSalesQuoteAttributes = associateSalesQuoteAttributes;
			AssociateSalesQuoteSalesItems = associateSalesQuoteSalesItems;
		}
		public SalesQuoteWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateNotesWorkflow<ISalesQuoteModel, ISalesQuote> associateNotesWorkflow, IAssociateSalesQuoteAttributes associateSalesQuoteAttributes, IAssociateSalesQuoteSalesItems associateSalesQuoteSalesItems) : base(context, altContext)
		{
			AssociateNotesWorkflow = associateNotesWorkflow;
			AssociateSalesQuoteAttributes = associateSalesQuoteAttributes;
			AssociateSalesQuoteSalesItems = associateSalesQuoteSalesItems;
		}
		#region Abstract Properties
		protected override IDbSet<SalesQuote> GetDbSet()
		{
			return EntityContext.SalesQuotes;
		}
		/// <summary>
		/// Gives the base workflow the status lookup set for quotes.
		/// </summary>
		protected override IDbSet<SalesQuoteStatus> GetStatusesDbSet()
		{
			return EntityContext.SalesQuoteStatuses;
		}
		/// <summary>
		/// Gives the base workflow the type lookup set for quotes.
		/// </summary>
		protected override IDbSet<SalesQuoteType> GetTypesDbSet()
		{
			return EntityContext.SalesQuoteTypes;
		}
		public override Func<SalesQuote, ISalesQuoteModel> MapFromConcreteFull => BaseModelMapper.MapSalesQuoteModelFromEntityFull;
		public override Func<SalesQuote, ISalesQuoteModel> MapFromConcreteLite => BaseModelMapper.MapSalesQuoteModelFromEntityLite;
		public override Func<SalesQuote, ISalesQuoteModel> MapFromConcreteList => BaseModelMapper.MapSalesQuoteModelFromEntityList;
		/// <summary>
		/// Line items always map with the lite item mapper.
		/// </summary>
		public override Func<SalesQuoteItem, ISalesItemBaseModel> MapSalesItemFromConcrete => BaseModelMapper.MapSalesQuoteItemModelFromEntityLite;
		#endregion //Abstract Properties
	}
}
