/*
 * Specialises the generic workflow base for links between sales quotes and sales orders. It
 * returns the SalesQuoteSalesOrders set from the entity context, plus the Full, Lite and List
 * mapper functions that convert SalesQuoteSalesOrder entities into ISalesQuoteSalesOrderModel
 * objects.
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
	public class SalesQuoteSalesOrderWorkflow : WorkflowForBases<ISalesQuoteSalesOrderModel, ISalesQuoteSalesOrderSearchModel, ISalesQuoteSalesOrder, SalesQuoteSalesOrder>, ISalesQuoteSalesOrderWorkflow
	{

		public SalesQuoteSalesOrderWorkflow() { }

		public SalesQuoteSalesOrderWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>
		/// The second context is forwarded unchanged to the base, which decides how it is used.
		/// </summary>
		public SalesQuoteSalesOrderWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<SalesQuoteSalesOrder> GetDbSet()
		{
			return EntityContext.SalesQuoteSalesOrders;
		}

		public override Func<SalesQuoteSalesOrder, ISalesQuoteSalesOrderModel> MapFromConcreteFull => BaseModelMapper.MapSalesQuoteSalesOrderModelFromEntityFull;

		public override Func<SalesQuoteSalesOrder, ISalesQuoteSalesOrderModel> MapFromConcreteLite => BaseModelMapper.MapSalesQuoteSalesOrderModelFromEntityLite;

		public override Func<SalesQuoteSalesOrder, ISalesQuoteSalesOrderModel> MapFromConcreteList => BaseModelMapper.MapSalesQuoteSalesOrderModelFromEntityList;

	}
}
