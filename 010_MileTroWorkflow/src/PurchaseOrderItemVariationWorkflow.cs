/*
 * Adapts the generic base workflow to purchase order item variations while exposing them through
 * the sales item variation model and search model interfaces, so purchase and sales variations
 * share one model shape. The class holds no state and has only forwarding constructors, the choice
 * of entity set, and three mapper functions specific to PurchaseOrderItemVariation.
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
	public class PurchaseOrderItemVariationWorkflow 
		: WorkflowForBases<
				ISalesItemVariationModel, 
				ISalesItemVariationSearchModel, 
				IPurchaseOrderItemVariation, 
				PurchaseOrderItemVariation>
			, IPurchaseOrderItemVariationWorkflow
	{
		public PurchaseOrderItemVariationWorkflow() : base() { }
		public PurchaseOrderItemVariationWorkflow(IMileTroEntities context) : base(context) { }
		public PurchaseOrderItemVariationWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<PurchaseOrderItemVariation> GetDbSet() { return EntityContext.PurchaseOrderItemVariations; }
		/// <summary>
		/// These mappers take the purchase order entity but return ISalesItemVariationModel, which
		/// matches the first generic argument given to the base.
		/// </summary>
		public override Func<PurchaseOrderItemVariation, ISalesItemVariationModel> MapFromConcreteFull { get { return BaseModelMapper.MapPurchaseOrderItemVariationModelFromEntityFull; } }
		public override Func<PurchaseOrderItemVariation, ISalesItemVariationModel> MapFromConcreteLite { get { return BaseModelMapper.MapPurchaseOrderItemVariationModelFromEntityLite; } }
		public override Func<PurchaseOrderItemVariation, ISalesItemVariationModel> MapFromConcreteList { get { return BaseModelMapper.MapPurchaseOrderItemVariationModelFromEntityList; } }
	}
}
