/*
 * Specializes the nameable workflow base for purchase order items, presenting each one as an
 * ISalesItemBaseModel and searching with ISalesItemBaseSearchModel. The class supplies only
 * forwarding constructors, the PurchaseOrderItems entity set, and three PurchaseOrderItem-to-model
 * mapper functions taken from BaseModelMapper.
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
	public class PurchaseOrderItemWorkflow
		: WorkflowForNameableBases<
				ISalesItemBaseModel, 
				ISalesItemBaseSearchModel, 
				IPurchaseOrderItem, 
				PurchaseOrderItem>
			, IPurchaseOrderItemWorkflow
	{
		public PurchaseOrderItemWorkflow() : base() { }
		public PurchaseOrderItemWorkflow(IMileTroEntities context) : base(context) { }
		public PurchaseOrderItemWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<PurchaseOrderItem> GetDbSet() { return EntityContext.PurchaseOrderItems; }
		/// <summary>
		/// The delegate types here must keep ISalesItemBaseModel as their result because it is the
		/// model type argument given to the base. A different model interface would not match the
		/// overridden property signature.
		/// </summary>
		public override Func<PurchaseOrderItem, ISalesItemBaseModel> MapFromConcreteFull { get { return BaseModelMapper.MapPurchaseOrderItemModelFromEntityFull; } }
		public override Func<PurchaseOrderItem, ISalesItemBaseModel> MapFromConcreteLite { get { return BaseModelMapper.MapPurchaseOrderItemModelFromEntityLite; } }
		public override Func<PurchaseOrderItem, ISalesItemBaseModel> MapFromConcreteList { get { return BaseModelMapper.MapPurchaseOrderItemModelFromEntityList; } }
	}
}
