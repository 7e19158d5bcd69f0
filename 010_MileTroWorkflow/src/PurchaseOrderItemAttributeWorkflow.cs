/*
 * Specializes the generic base workflow for attributes attached to purchase order items. It shares
 * the IAttributeModel and IAttributeSearchModel types with the purchase order attribute workflow,
 * so callers get the same model shape for both. It reads the PurchaseOrderItemAttributes set and
 * uses the item-attribute mappers.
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
	public class PurchaseOrderItemAttributeWorkflow 
		: WorkflowForBases<
				IAttributeModel, 
				IAttributeSearchModel, 
				IPurchaseOrderItemAttribute, 
				PurchaseOrderItemAttribute>
			, IPurchaseOrderItemAttributeWorkflow
	{
		/// <summary>
		/// The parameterless constructor and the one- and two-context overloads add no logic of
		/// their own and pass their arguments straight to the base.
		/// </summary>
		public PurchaseOrderItemAttributeWorkflow() : base() { }
		public PurchaseOrderItemAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public PurchaseOrderItemAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<PurchaseOrderItemAttribute> GetDbSet() { return EntityContext.PurchaseOrderItemAttributes; }
		public override Func<PurchaseOrderItemAttribute, IAttributeModel> MapFromConcreteFull { get { return BaseModelMapper.MapPurchaseOrderItemAttributeModelFromEntityFull; } }
		public override Func<PurchaseOrderItemAttribute, IAttributeModel> MapFromConcreteLite { get { return BaseModelMapper.MapPurchaseOrderItemAttributeModelFromEntityLite; } }
		public override Func<PurchaseOrderItemAttribute, IAttributeModel> MapFromConcreteList { get { return BaseModelMapper.MapPurchaseOrderItemAttributeModelFromEntityList; } }
	}
}
