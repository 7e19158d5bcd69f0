/*
 * Plugs applied sales quote item discounts into the generic workflow base. It gives the base the
 * matching entity set and three mapper functions that turn an entity into the discount model used
 * by every workflow here.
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
	public class AppliedSalesQuoteItemDiscountWorkflow
		: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedSalesQuoteItemDiscount, AppliedSalesQuoteItemDiscount>
			, IAppliedSalesQuoteItemDiscountWorkflow
	{
		#region Construction
		public AppliedSalesQuoteItemDiscountWorkflow() : base() { }
		public AppliedSalesQuoteItemDiscountWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// The alternate context is handed to the base unchanged alongside the main one.
		/// </summary>
		public AppliedSalesQuoteItemDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// The set is fetched from EntityContext on each call, so a context swapped in the base is
		/// picked up here.
		/// </summary>
		protected override IDbSet<AppliedSalesQuoteItemDiscount> GetDbSet()
		{
			return EntityContext.AppliedSalesQuoteItemDiscounts;
		}

		public override Func<AppliedSalesQuoteItemDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedSalesQuoteItemDiscountModelFromEntityFull; }
		}
		public override Func<AppliedSalesQuoteItemDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedSalesQuoteItemDiscountModelFromEntityLite; }
		}
		/// <summary>
		/// The list mapper is the third detail level, next to the full and lite mappers above.
		/// </summary>
		public override Func<AppliedSalesQuoteItemDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedSalesQuoteItemDiscountModelFromEntityList; }
		}
	}
}
