/*
 * Gives the SalesOrderSalesInvoice entity a WorkflowForBases workflow with dedicated
 * ISalesOrderSalesInvoiceModel and ISalesOrderSalesInvoiceSearchModel types. The overrides point
 * the base at the SalesOrderSalesInvoices set of EntityContext and pick three mapper methods; how
 * altContext is used is left to the base.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
    using Interfaces.DataModel;
    using Interfaces.Workflow;
    using Interfaces.Models;
    using DataModel = MileTro.DataModel;

	public class SalesOrderSalesInvoiceWorkflow : WorkflowForBases
		<ISalesOrderSalesInvoiceModel, ISalesOrderSalesInvoiceSearchModel, ISalesOrderSalesInvoice, DataModel.SalesOrderSalesInvoice>, ISalesOrderSalesInvoiceWorkflow
    {
		#region Constructor and DI

		public SalesOrderSalesInvoiceWorkflow() : base() { }

		public SalesOrderSalesInvoiceWorkflow(IMileTroEntities context) : base(context) { }

		public SalesOrderSalesInvoiceWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion

		#region Methods

		/// <summary>
		/// Read at call time, not cached, so the result tracks the EntityContext value current when
		/// the call is made.
		/// </summary>
		protected override IDbSet<DataModel.SalesOrderSalesInvoice> GetDbSet()
		{
			return EntityContext.SalesOrderSalesInvoices;
		}

		#endregion

		#region Maps to objects

		/// <summary>
		/// Each getter hands back a BaseModelMapper method typed as
		/// DataModel.SalesOrderSalesInvoice to ISalesOrderSalesInvoiceModel.
		/// </summary>
		public override Func<DataModel.SalesOrderSalesInvoice, ISalesOrderSalesInvoiceModel> MapFromConcreteFull
        {
			get { return Mapper.BaseModelMapper.MapSalesOrderSalesInvoiceModelFromEntityFull; }
		}

		public override Func<DataModel.SalesOrderSalesInvoice, ISalesOrderSalesInvoiceModel> MapFromConcreteLite
        {
			get { return Mapper.BaseModelMapper.MapSalesOrderSalesInvoiceModelFromEntityLite; }
		}

		public override Func<DataModel.SalesOrderSalesInvoice, ISalesOrderSalesInvoiceModel> MapFromConcreteList
        {
			get { return Mapper.BaseModelMapper.MapSalesOrderSalesInvoiceModelFromEntityList; }
		}

		#endregion
	}
}
