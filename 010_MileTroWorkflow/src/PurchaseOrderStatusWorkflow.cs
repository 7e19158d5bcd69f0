/*
 * Connects purchase order status records to the generic status workflow. It names the
 * PurchaseOrderStatuses set as the entities' source and supplies three mappers that turn a
 * DataModel.PurchaseOrderStatus into an IStatusModel. Beyond that wiring, the class adds no logic
 * of its own.
 */
using System;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class PurchaseOrderStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, IPurchaseOrderStatus, DataModel.PurchaseOrderStatus>, IPurchaseOrderStatusWorkflow
	{
		#region Constructors
		/// <summary>
		/// Each constructor passes its context arguments straight to the base and keeps no state
		/// here.
		/// </summary>
		public PurchaseOrderStatusWorkflow() : base() { }
		public PurchaseOrderStatusWorkflow(IMileTroEntities context) : base(context) { }
		public PurchaseOrderStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		protected override IDbSet<DataModel.PurchaseOrderStatus> GetDbSet()
		{
			// The set is read through the inherited EntityContext, so it comes from whichever
			// context the base was built with.
			return EntityContext.PurchaseOrderStatuses;
		}
		public override Func<DataModel.PurchaseOrderStatus, IStatusModel> MapFromConcreteFull { get => BaseModelMapper.MapPurchaseOrderStatusModelFromEntityFull; }
		public override Func<DataModel.PurchaseOrderStatus, IStatusModel> MapFromConcreteLite { get => BaseModelMapper.MapPurchaseOrderStatusModelFromEntityLite; }
		public override Func<DataModel.PurchaseOrderStatus, IStatusModel> MapFromConcreteList { get => BaseModelMapper.MapPurchaseOrderStatusModelFromEntityList; }
	}
}
