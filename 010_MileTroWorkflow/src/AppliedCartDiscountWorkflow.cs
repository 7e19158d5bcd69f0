namespace MileTro.Workflow
{
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using System;
	using System.Data.Entity;

	/// <summary>
	/// Provides actions to manage AppliedCartDiscounts.
	/// </summary>
	public class AppliedCartDiscountWorkflow : WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedCartDiscount, AppliedCartDiscount>, Interfaces.Workflow.IAppliedCartDiscountWorkflow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AppliedCartDiscountWorkflow" /> class with default context.
		/// </summary>
		public AppliedCartDiscountWorkflow()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AppliedCartDiscountWorkflow" /> class with specified context.
		/// </summary>
		/// <param name="context">The context.</param>
		public AppliedCartDiscountWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AppliedCartDiscountWorkflow" /> class with specified context and altContext to use for reads.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public AppliedCartDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		/// <summary>
		/// Gets the database set.
		/// </summary>
		protected override IDbSet<AppliedCartDiscount> GetDbSet()
		{
			return EntityContext.AppliedCartDiscounts;
		}

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<AppliedCartDiscount, IDiscountModel> MapFromConcreteFull => Mapper.BaseModelMapper.MapAppliedCartDiscountModelFromEntityFull;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<AppliedCartDiscount, IDiscountModel> MapFromConcreteLite => Mapper.BaseModelMapper.MapAppliedCartDiscountModelFromEntityLite;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<AppliedCartDiscount, IDiscountModel> MapFromConcreteList => Mapper.BaseModelMapper.MapAppliedCartDiscountModelFromEntityList;
	}
}
