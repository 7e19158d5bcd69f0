/*
 * Connects the generic base workflow to purchase order attribute rows. It maps them to the shared
 * IAttributeModel and IAttributeSearchModel types rather than to purchase-order-specific ones. It
 * supplies only the entity set and three entity-to-model mapping functions, and the purchase order
 * item attribute workflow does the same against its own set and mappers.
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
	public class PurchaseOrderAttributeWorkflow 
		: WorkflowForBases<
				IAttributeModel, 
				IAttributeSearchModel, 
				IPurchaseOrderAttribute, 
				PurchaseOrderAttribute>
			, IPurchaseOrderAttributeWorkflow
	{
		public PurchaseOrderAttributeWorkflow() : base() { }
		public PurchaseOrderAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public PurchaseOrderAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<PurchaseOrderAttribute> GetDbSet() { return EntityContext.PurchaseOrderAttributes; }
		/// <summary>
		/// Each of the three properties returns a different BaseModelMapper method for the same
		/// entity and model types, so they can differ in how much of the entity they copy.
		/// </summary>
		public override Func<PurchaseOrderAttribute, IAttributeModel> MapFromConcreteFull { get { return BaseModelMapper.MapPurchaseOrderAttributeModelFromEntityFull; } }
		public override Func<PurchaseOrderAttribute, IAttributeModel> MapFromConcreteLite { get { return BaseModelMapper.MapPurchaseOrderAttributeModelFromEntityLite; } }
		public override Func<PurchaseOrderAttribute, IAttributeModel> MapFromConcreteList { get { return BaseModelMapper.MapPurchaseOrderAttributeModelFromEntityList; } }
	}
}
