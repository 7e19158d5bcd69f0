/*
 * Connects sales order to purchase order link records to the plain WorkflowForBases workflow, not
 * the status, type or nameable bases used by the sibling workflows. The class names the
 * SalesOrderPurchaseOrders set as its source and supplies three mappers that produce
 * ISalesOrderPurchaseOrderModel.
 */
using System;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// The fourth type argument has to match the entity used by GetDbSet and by the three mapper
	/// overrides below, because all of them are typed on it.
	/// </summary>
	public class SalesOrderPurchaseOrderWorkflow : WorkflowForBases<ISalesOrderPurchaseOrderModel, ISalesOrderPurchaseOrderSearchModel, ISalesOrderPurchaseOrder, DataModel.SalesOrderPurchaseOrder>, ISalesOrderPurchaseOrderWorkflow
	{
		#region Constructors
		public SalesOrderPurchaseOrderWorkflow() : base() { }
		public SalesOrderPurchaseOrderWorkflow(IMileTroEntities context) : base(context) { }
		public SalesOrderPurchaseOrderWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// Returned from the base's EntityContext, so a workflow built with a given context reads
		/// that context's set.
		/// </summary>
		protected override IDbSet<DataModel.SalesOrderPurchaseOrder> GetDbSet()
		{
			return EntityContext.SalesOrderPurchaseOrders;
		}
		public override Func<DataModel.SalesOrderPurchaseOrder, ISalesOrderPurchaseOrderModel> MapFromConcreteFull { get => BaseModelMapper.MapSalesOrderPurchaseOrderModelFromEntityFull; }
		public override Func<DataModel.SalesOrderPurchaseOrder, ISalesOrderPurchaseOrderModel> MapFromConcreteLite { get => BaseModelMapper.MapSalesOrderPurchaseOrderModelFromEntityLite; }
		public override Func<DataModel.SalesOrderPurchaseOrder, ISalesOrderPurchaseOrderModel> MapFromConcreteList { get => BaseModelMapper.MapSalesOrderPurchaseOrderModelFromEntityList; }
	}
}
