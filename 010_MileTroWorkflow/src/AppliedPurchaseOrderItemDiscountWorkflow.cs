using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// Provides concrete workflow for AppliedPurchaseOrderItemDiscount items.
	/// </summary>
	public class AppliedPurchaseOrderItemDiscountWorkflow: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedPurchaseOrderItemDiscount, DataModel.AppliedPurchaseOrderItemDiscount>, IAppliedPurchaseOrderItemDiscountWorkflow
	{
		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="AppliedPurchaseOrderItemDiscountWorkflow" /> class.</summary>
		public AppliedPurchaseOrderItemDiscountWorkflow() { }

		/// <summary>Initializes a new instance of the <see cref="AppliedPurchaseOrderItemDiscountWorkflow" /> class.</summary>
		public AppliedPurchaseOrderItemDiscountWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>Initializes a new instance of the <see cref="AppliedPurchaseOrderItemDiscountWorkflow" /> class.</summary>
		public AppliedPurchaseOrderItemDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Properties

		/// <summary>Gets the database set.</summary>
		protected override IDbSet<DataModel.AppliedPurchaseOrderItemDiscount> GetDbSet() { return EntityContext.AppliedPurchaseOrderItemDiscounts; }

		/// <summary>Gets the mapper from Entity to Model using full model.</summary>
		public override System.Func<DataModel.AppliedPurchaseOrderItemDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedPurchaseOrderItemDiscountModelFromEntityFull; }
		}

		/// <summary>Gets the mapper from Entity to Model using Lite model.</summary>
		public override System.Func<DataModel.AppliedPurchaseOrderItemDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedPurchaseOrderItemDiscountModelFromEntityLite; }
		}

		/// <summary>Gets the mapper from Entity to Model using List model.</summary>
		public override System.Func<DataModel.AppliedPurchaseOrderItemDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedPurchaseOrderItemDiscountModelFromEntityList; }
		}
		#endregion
	}
}
