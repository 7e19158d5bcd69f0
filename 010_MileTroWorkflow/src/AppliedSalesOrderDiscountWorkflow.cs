/*
 * Connects the generic workflow base to the applied sales order discount entity. It names the
 * entity set the base works on and supplies three BaseModelMapper functions that turn that entity
 * into the shared discount model at full, lite and list detail.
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
	public class AppliedSalesOrderDiscountWorkflow
		: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedSalesOrderDiscount, AppliedSalesOrderDiscount>
			, IAppliedSalesOrderDiscountWorkflow
	{
		#region Construction
		public AppliedSalesOrderDiscountWorkflow() : base() { }
		public AppliedSalesOrderDiscountWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Both contexts go straight to the base class, which decides how the alternate one is
		/// used.
		/// </summary>
		public AppliedSalesOrderDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// Reads EntityContext on each call, so the set always comes from the context the base
		/// holds at that moment.
		/// </summary>
		protected override IDbSet<AppliedSalesOrderDiscount> GetDbSet()
		{
			return EntityContext.AppliedSalesOrderDiscounts;
		}

		public override Func<AppliedSalesOrderDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedSalesOrderDiscountModelFromEntityFull; }
		}
		public override Func<AppliedSalesOrderDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedSalesOrderDiscountModelFromEntityLite; }
		}
		public override Func<AppliedSalesOrderDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedSalesOrderDiscountModelFromEntityList; }
		}
	}
}
