/*
 * Connects the generic base workflow to sales invoice item attribute rows. It uses the same
 * IAttributeModel and IAttributeSearchModel types as the invoice-level attribute workflow. The two
 * differ only in the entity set and the mapper functions, so callers see item and invoice
 * attributes in one model shape.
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
	public class SalesInvoiceItemAttributeWorkflow
		: WorkflowForBases<Interfaces.Models.IAttributeModel, IAttributeSearchModel, ISalesInvoiceItemAttribute, SalesInvoiceItemAttribute>
		, ISalesInvoiceItemAttributeWorkflow
	{
		public SalesInvoiceItemAttributeWorkflow() { }
		public SalesInvoiceItemAttributeWorkflow( IMileTroEntities context ) : base( context ) { }
		public SalesInvoiceItemAttributeWorkflow( IMileTroEntities context, IMileTroEntities altContext ) : base( context, altContext ) { }

		/// <summary>
		/// The set is looked up through EntityContext on every call instead of being cached.
		/// </summary>
		protected override IDbSet<SalesInvoiceItemAttribute> GetDbSet() { return EntityContext.SalesInvoiceItemAttributes; }

		/// <summary>
		/// These mappers are specific to item attributes; using the invoice attribute mappers here
		/// would not match the entity type.
		/// </summary>
		public override Func<DataModel.SalesInvoiceItemAttribute, IAttributeModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesInvoiceItemAttributeModelFromEntityFull; } }
		public override Func<DataModel.SalesInvoiceItemAttribute, IAttributeModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesInvoiceItemAttributeModelFromEntityLite; } }
		public override Func<DataModel.SalesInvoiceItemAttribute, IAttributeModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesInvoiceItemAttributeModelFromEntityList; } }
	}
}
