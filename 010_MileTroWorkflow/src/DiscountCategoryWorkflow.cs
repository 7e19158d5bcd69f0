/*
 * Supplies the generic workflow base with what it needs for discount categories: the
 * DiscountCategories set and full, lite and list mappers into the shared discount model.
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
	public class DiscountCategoryWorkflow : WorkflowForBases<IDiscountModel, IDiscountSearchModel, IDiscountCategory, DiscountCategory>, IDiscountCategoryWorkflow
	{
		#region Construction
		public DiscountCategoryWorkflow() : base() { }
		public DiscountCategoryWorkflow(IMileTroEntities context) : base(context) { }
		public DiscountCategoryWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// Reads the set through EntityContext each time rather than holding it in a field.
		/// </summary>
		protected override IDbSet<DiscountCategory> GetDbSet()
		{
			return EntityContext.DiscountCategories;
		}

		/// <summary>
		/// Maps to IDiscountModel like the other discount workflows, so callers receive the same
		/// model type whichever entity lies underneath.
		/// </summary>
		public override Func<DiscountCategory, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapDiscountCategoryModelFromEntityFull; }
		}
		public override Func<DiscountCategory, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapDiscountCategoryModelFromEntityLite; }
		}
		public override Func<DiscountCategory, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapDiscountCategoryModelFromEntityList; }
		}
	}
}
