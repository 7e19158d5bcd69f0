/*
 * Specialises the generic workflow base for applied sales quote discounts. It points the base at
 * their entity set and supplies full, lite and list mappers from BaseModelMapper that produce the
 * common discount model and search model types.
 */
using System;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class AppliedSalesQuoteDiscountWorkflow
		: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedSalesQuoteDiscount, AppliedSalesQuoteDiscount>
			, IAppliedSalesQuoteDiscountWorkflow
	{
		#region Construction
		/// <summary>
		/// The parameterless constructor leaves all context setup to the base class.
		/// </summary>
		public AppliedSalesQuoteDiscountWorkflow() : base() { }
		public AppliedSalesQuoteDiscountWorkflow(IMileTroEntities context) : base(context) { }
		public AppliedSalesQuoteDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// Returns the applied sales quote discount set from the context the base class exposes.
		/// </summary>
		protected override IDbSet<AppliedSalesQuoteDiscount> GetDbSet()
		{
			return EntityContext.AppliedSalesQuoteDiscounts;
		}

		/// <summary>
		/// The entity and model types are fixed by the class's generic arguments, so each getter
		/// only selects which mapper method to return.
		/// </summary>
		public override Func<AppliedSalesQuoteDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedSalesQuoteDiscountModelFromEntityFull; }
		}
		public override Func<AppliedSalesQuoteDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedSalesQuoteDiscountModelFromEntityLite; }
		}
		public override Func<AppliedSalesQuoteDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedSalesQuoteDiscountModelFromEntityList; }
		}
	}
}
