/*
 * Connects the generic base workflow to sales invoice item variation rows. It maps them to
 * ISalesItemVariationModel and searches with ISalesItemVariationSearchModel; neither type name
 * mentions the invoice. The class only chooses the entity set and the three detail-level mappers.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.DataModel;
using MileTro.Interfaces.Workflow;
using System;
using System.Data.Entity;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class SalesInvoiceItemVariationWorkflow
		: WorkflowForBases<ISalesItemVariationModel, ISalesItemVariationSearchModel, ISalesInvoiceItemVariation, SalesInvoiceItemVariation>
		, ISalesInvoiceItemVariationWorkflow
	{
		public SalesInvoiceItemVariationWorkflow() { }
		public SalesInvoiceItemVariationWorkflow( IMileTroEntities context ) : base( context ) { }
		public SalesInvoiceItemVariationWorkflow( IMileTroEntities context, IMileTroEntities altContext ) : base( context, altContext ) { }

		/// <summary>
		/// The set comes from EntityContext on each call and is not stored in this class.
		/// </summary>
		protected override IDbSet<SalesInvoiceItemVariation> GetDbSet() { return EntityContext.SalesInvoiceItemVariations; }

		/// <summary>
		/// Full, lite and list mappers all yield ISalesItemVariationModel, so callers get the same
		/// model type whichever detail level the base picks.
		/// </summary>
		public override Func<DataModel.SalesInvoiceItemVariation, ISalesItemVariationModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesInvoiceItemVariationModelFromEntityFull; } }
		public override Func<DataModel.SalesInvoiceItemVariation, ISalesItemVariationModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesInvoiceItemVariationModelFromEntityLite; } }
		public override Func<DataModel.SalesInvoiceItemVariation, ISalesItemVariationModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesInvoiceItemVariationModelFromEntityList; } }
	}
}
