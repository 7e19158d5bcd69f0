/*
 * Adapts the generic workflow base to applied sales order item discounts. It does this by naming
 * their entity set and the three mapper functions that convert an entity to the discount model,
 * which is shared with the other discount workflows.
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
	public class AppliedSalesOrderItemDiscountWorkflow: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedSalesOrderItemDiscount, AppliedSalesOrderItemDiscount>, IAppliedSalesOrderItemDiscountWorkflow
	{
		#region Construction
		public AppliedSalesOrderItemDiscountWorkflow() : base() { }
		public AppliedSalesOrderItemDiscountWorkflow(IMileTroEntities context) : base(context) { }
		public AppliedSalesOrderItemDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// Reads EntityContext from the base on every call instead of caching the set, so it
		/// follows whatever context the base currently holds.
		/// </summary>
		protected override IDbSet<AppliedSalesOrderItemDiscount> GetDbSet()
		{
			return EntityContext.AppliedSalesOrderItemDiscounts;
		}

		/// <summary>
		/// Full, lite and list all produce IDiscountModel; only the mapper method chosen differs.
		/// </summary>
		public override Func<AppliedSalesOrderItemDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedSalesOrderItemDiscountModelFromEntityFull; }
		}
		public override Func<AppliedSalesOrderItemDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedSalesOrderItemDiscountModelFromEntityLite; }
		}
		public override Func<AppliedSalesOrderItemDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedSalesOrderItemDiscountModelFromEntityList; }
		}
	}
}
