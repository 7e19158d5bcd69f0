/*
 * Connects sales order item shipment records to the generic base workflow through overrides.
 * GetDbSet picks the SalesOrderItemShipments set of the entity context, and three properties name
 * the BaseModelMapper functions that convert a SalesOrderItemShipment entity into an
 * ISalesOrderItemShipmentModel at full, lite and list detail.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	public class SalesOrderItemShipmentWorkflow
		: WorkflowForBases<ISalesOrderItemShipmentModel, ISalesOrderItemShipmentSearchModel, ISalesOrderItemShipment, SalesOrderItemShipment>, ISalesOrderItemShipmentWorkflow
	{
		/// <summary>
		/// The constructors only pass their contexts on to the base. The parameterless one passes
		/// none, and the two-context one hands over both unchanged.
		/// </summary>
		public SalesOrderItemShipmentWorkflow()
			: base() { }
		public SalesOrderItemShipmentWorkflow(IMileTroEntities context)
			: base(context) { }
		public SalesOrderItemShipmentWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext) { }

		/// <summary>
		/// EntityContext is read on every call, so the set comes from whatever context that
		/// property currently holds.
		/// </summary>
		protected override IDbSet<SalesOrderItemShipment> GetDbSet()
		{
			return EntityContext.SalesOrderItemShipments;
		}

		/// <summary>
		/// Each getter turns a mapper method group into a delegate, so switching a detail level to
		/// another mapping means changing only that line.
		/// </summary>
		public override Func<SalesOrderItemShipment, ISalesOrderItemShipmentModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesOrderItemShipmentModelFromEntityFull; } }
		public override Func<SalesOrderItemShipment, ISalesOrderItemShipmentModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesOrderItemShipmentModelFromEntityLite; } }
		public override Func<SalesOrderItemShipment, ISalesOrderItemShipmentModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesOrderItemShipmentModelFromEntityList; } }

	}
}
