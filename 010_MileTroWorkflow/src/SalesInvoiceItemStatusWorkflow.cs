/*
 * Connects a status-aware base workflow to sales invoice item status rows. Unlike the attribute
 * and variation workflows, it derives from WorkflowForStatusableBases. It maps rows to the shared
 * IStatusModel, the same model type used by the invoice status workflow.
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
	/// <summary>
	/// The base here is WorkflowForStatusableBases rather than WorkflowForBases. Any
	/// status-specific behaviour comes from that base, not from this class.
	/// </summary>
	public class SalesInvoiceItemStatusWorkflow
		: WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, ISalesInvoiceItemStatus, SalesInvoiceItemStatus>
		, ISalesInvoiceItemStatusWorkflow
	{
		public SalesInvoiceItemStatusWorkflow() { }
		public SalesInvoiceItemStatusWorkflow( IMileTroEntities context ) : base( context ) { }
		public SalesInvoiceItemStatusWorkflow( IMileTroEntities context, IMileTroEntities altContext ) : base( context, altContext ) { }

		/// <summary>
		/// The set is fetched from EntityContext at each call, so it tracks the current context.
		/// </summary>
		protected override IDbSet<SalesInvoiceItemStatus> GetDbSet() { return EntityContext.SalesInvoiceItemStatuses; }

		public override Func<DataModel.SalesInvoiceItemStatus, IStatusModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesInvoiceItemStatusModelFromEntityFull; } }
		public override Func<DataModel.SalesInvoiceItemStatus, IStatusModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesInvoiceItemStatusModelFromEntityLite; } }
		public override Func<DataModel.SalesInvoiceItemStatus, IStatusModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesInvoiceItemStatusModelFromEntityList; } }
	}
}
