/*
 * Binds the generic base workflow to recall notice products, with IRecallNoticeProductModel as the
 * model type and IRecallNoticeProductSearchModel for searches. Like the other workflows here, it
 * has only forwarding constructors, the RecallNoticeProducts set and the three entity-to-model
 * mappers, and adds no state of its own.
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
	public class RecallNoticeProductWorkflow 
		: WorkflowForBases<
				IRecallNoticeProductModel, 
				IRecallNoticeProductSearchModel, 
				IRecallNoticeProduct, 
				RecallNoticeProduct>
			, IRecallNoticeProductWorkflow
	{
		public RecallNoticeProductWorkflow() : base() { }
		public RecallNoticeProductWorkflow(IMileTroEntities context) : base(context) { }
		public RecallNoticeProductWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Because this method is protected, the set can be reached only from the base class and
		/// subclasses, not from callers holding IRecallNoticeProductWorkflow.
		/// </summary>
		protected override IDbSet<RecallNoticeProduct> GetDbSet() { return EntityContext.RecallNoticeProducts; }
		public override Func<RecallNoticeProduct, IRecallNoticeProductModel> MapFromConcreteFull { get { return BaseModelMapper.MapRecallNoticeProductModelFromEntityFull; } }
		public override Func<RecallNoticeProduct, IRecallNoticeProductModel> MapFromConcreteLite { get { return BaseModelMapper.MapRecallNoticeProductModelFromEntityLite; } }
		public override Func<RecallNoticeProduct, IRecallNoticeProductModel> MapFromConcreteList { get { return BaseModelMapper.MapRecallNoticeProductModelFromEntityList; } }
	}
}
