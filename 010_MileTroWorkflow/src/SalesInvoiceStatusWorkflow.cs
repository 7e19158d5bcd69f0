/*
 * Connects the status-aware base workflow to sales invoice status rows. It shares IStatusModel and
 * IStatusSearchModel with the invoice item status workflow. Only the entity set and the
 * SalesInvoiceStatus mappers tell the two apart.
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
	/// Derives from WorkflowForStatusableBases, as the item status workflow does, rather than from
	/// WorkflowForBases.
	/// </summary>
	public class SalesInvoiceStatusWorkflow
		: WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, ISalesInvoiceStatus, SalesInvoiceStatus>
		, ISalesInvoiceStatusWorkflow
	{
		public SalesInvoiceStatusWorkflow() { }
		public SalesInvoiceStatusWorkflow( IMileTroEntities context ) : base( context ) { }
		public SalesInvoiceStatusWorkflow( IMileTroEntities context, IMileTroEntities altContext ) : base( context, altContext ) { }

		/// <summary>
		/// The set is read from EntityContext each time, so it follows the context currently held
		/// by the base.
		/// </summary>
		protected override IDbSet<SalesInvoiceStatus> GetDbSet() { return EntityContext.SalesInvoiceStatuses; }

		public override Func<DataModel.SalesInvoiceStatus, IStatusModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesInvoiceStatusModelFromEntityFull; } }
		public override Func<DataModel.SalesInvoiceStatus, IStatusModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesInvoiceStatusModelFromEntityLite; } }
		public override Func<DataModel.SalesInvoiceStatus, IStatusModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesInvoiceStatusModelFromEntityList; } }
	}
}
