/*
 * Connects sales quote item variations to the generic workflow base. It pairs the
 * SalesQuoteItemVariations set on the entity context with mapper functions that convert each
 * SalesQuoteItemVariation entity into the shared ISalesItemVariationModel, with searches typed by
 * ISalesItemVariationSearchModel.
 */
using System;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class SalesQuoteItemVariationWorkflow : WorkflowForBases<ISalesItemVariationModel, ISalesItemVariationSearchModel, ISalesQuoteItemVariation, SalesQuoteItemVariation>, ISalesQuoteItemVariationWorkflow
	{

		/// <summary>
		/// Constructing without a context defers to the base's default constructor.
		/// </summary>
		public SalesQuoteItemVariationWorkflow() { }

		public SalesQuoteItemVariationWorkflow(IMileTroEntities context) : base(context) { }

		public SalesQuoteItemVariationWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<SalesQuoteItemVariation> GetDbSet()
		{
			return EntityContext.SalesQuoteItemVariations;
		}

		/// <summary>
		/// The mapped result is typed as ISalesItemVariationModel, matching the first type argument
		/// of the base class.
		/// </summary>
		public override Func<SalesQuoteItemVariation, ISalesItemVariationModel> MapFromConcreteFull => BaseModelMapper.MapSalesQuoteItemVariationModelFromEntityFull;

		public override Func<SalesQuoteItemVariation, ISalesItemVariationModel> MapFromConcreteLite => BaseModelMapper.MapSalesQuoteItemVariationModelFromEntityLite;

		public override Func<SalesQuoteItemVariation, ISalesItemVariationModel> MapFromConcreteList => BaseModelMapper.MapSalesQuoteItemVariationModelFromEntityList;

	}
}
