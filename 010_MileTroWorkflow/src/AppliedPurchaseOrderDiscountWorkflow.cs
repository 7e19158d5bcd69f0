using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// Provides concrete workflow for AppliedPurchaseOrderDiscount items.
	/// </summary>
	public class AppliedPurchaseOrderDiscountWorkflow: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedPurchaseOrderDiscount, DataModel.AppliedPurchaseOrderDiscount>, IAppliedPurchaseOrderDiscountWorkflow
	{
		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="AppliedPurchaseOrderDiscountWorkflow" /> class.</summary>
		public AppliedPurchaseOrderDiscountWorkflow() { }

		/// <summary>Initializes a new instance of the <see cref="AppliedPurchaseOrderDiscountWorkflow" /> class.</summary>
		public AppliedPurchaseOrderDiscountWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>Initializes a new instance of the <see cref="AppliedPurchaseOrderDiscountWorkflow" /> class.</summary>
		public AppliedPurchaseOrderDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Properties

		/// <summary>Gets the database set.</summary>
		protected override IDbSet<DataModel.AppliedPurchaseOrderDiscount> GetDbSet() { return EntityContext.AppliedPurchaseOrderDiscounts; }

		/// <summary>Gets the mapper from Entity to Model using full model.</summary>
		public override System.Func<DataModel.AppliedPurchaseOrderDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedPurchaseOrderDiscountModelFromEntityFull; }
		}

		/// <summary>Gets the mapper from Entity to Model using Lite model.</summary>
		public override System.Func<DataModel.AppliedPurchaseOrderDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedPurchaseOrderDiscountModelFromEntityLite; }
		}

		/// <summary>Gets the mapper from Entity to Model using List model.</summary>
		public override System.Func<DataModel.AppliedPurchaseOrderDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedPurchaseOrderDiscountModelFromEntityList; }
		}
		#endregion
	}
}
