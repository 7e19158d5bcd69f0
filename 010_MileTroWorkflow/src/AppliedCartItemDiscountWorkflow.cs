using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// Provides concrete workflow for AppliedCartItemDiscount items.
	/// </summary>
	public class AppliedCartItemDiscountWorkflow : WorkflowForBases<IDiscountModel,
			IDiscountSearchModel, IAppliedCartItemDiscount, DataModel.AppliedCartItemDiscount>, IAppliedCartItemDiscountWorkflow
	{
		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="AppliedCartItemDiscountWorkflow" /> class.</summary>
		public AppliedCartItemDiscountWorkflow() { }

		/// <summary>Initializes a new instance of the <see cref="AppliedCartItemDiscountWorkflow" /> class.</summary>
		public AppliedCartItemDiscountWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>Initializes a new instance of the <see cref="AppliedCartItemDiscountWorkflow" /> class.</summary>
		public AppliedCartItemDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Properties

		/// <summary>Gets the database set.</summary>
		protected override IDbSet<DataModel.AppliedCartItemDiscount> GetDbSet() { return EntityContext.AppliedCartItemDiscounts; }

		/// <summary>Gets the mapper from Entity to Model using full model.</summary>
		public override System.Func<DataModel.AppliedCartItemDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedCartItemDiscountModelFromEntityFull; }
		}

		/// <summary>Gets the mapper from Entity to Model using Lite model.</summary>
		public override System.Func<DataModel.AppliedCartItemDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedCartItemDiscountModelFromEntityLite; }
		}

		/// <summary>Gets the mapper from Entity to Model using List model.</summary>
		public override System.Func<DataModel.AppliedCartItemDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedCartItemDiscountModelFromEntityList; }
		}
		#endregion
	}
}
