/*
 * Plugs purchase order item statuses into the statusable variant of the workflow base. It exposes
 * them through the common IStatusModel and IStatusSearchModel interfaces. Besides its forwarding
 * constructors, it names only the PurchaseOrderItemStatuses set and the three functions that turn
 * a PurchaseOrderItemStatus entity into a status model.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Mapper;
using System.Data.Entity;
using System;
using MileTro.Interfaces.Workflow;
namespace MileTro.Workflow
{
	public class PurchaseOrderItemStatusWorkflow
		: WorkflowForStatusableBases<
				IStatusModel, 
				IStatusSearchModel, 
				IPurchaseOrderItemStatus, 
				PurchaseOrderItemStatus>
			, IPurchaseOrderItemStatusWorkflow
	{
		public PurchaseOrderItemStatusWorkflow() : base() { }
		public PurchaseOrderItemStatusWorkflow(IMileTroEntities context) : base(context) { }
		public PurchaseOrderItemStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Apart from the generic arguments, this set and the three mappers below are the only
		/// entity-specific members of the class.
		/// </summary>
		protected override IDbSet<PurchaseOrderItemStatus> GetDbSet() { return EntityContext.PurchaseOrderItemStatuses; }
		public override Func<PurchaseOrderItemStatus, IStatusModel> MapFromConcreteFull { get { return BaseModelMapper.MapPurchaseOrderItemStatusModelFromEntityFull; } }
		public override Func<PurchaseOrderItemStatus, IStatusModel> MapFromConcreteLite { get { return BaseModelMapper.MapPurchaseOrderItemStatusModelFromEntityLite; } }
		public override Func<PurchaseOrderItemStatus, IStatusModel> MapFromConcreteList { get { return BaseModelMapper.MapPurchaseOrderItemStatusModelFromEntityList; } }
	}
}
