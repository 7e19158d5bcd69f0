/*
 * Binds category reviews to the generic workflow base. It returns the CategoryReviews set from the
 * entity context and exposes three BaseModelMapper functions that convert a CategoryReview entity
 * into an ICategoryReviewModel.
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
	public class CategoryReviewWorkflow : WorkflowForBases<ICategoryReviewModel, ICategoryReviewSearchModel, ICategoryReview, CategoryReview>, ICategoryReviewWorkflow
	{

		public CategoryReviewWorkflow() { }

		public CategoryReviewWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>
		/// Both contexts are passed straight to the base constructor; this class holds no field for
		/// either.
		/// </summary>
		public CategoryReviewWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<CategoryReview> GetDbSet()
		{
			return EntityContext.CategoryReviews;
		}

		/// <summary>
		/// Full, Lite and List differ only in which mapper method is handed back.
		/// </summary>
		public override Func<CategoryReview, ICategoryReviewModel> MapFromConcreteFull => BaseModelMapper.MapCategoryReviewModelFromEntityFull;

		public override Func<CategoryReview, ICategoryReviewModel> MapFromConcreteLite => BaseModelMapper.MapCategoryReviewModelFromEntityLite;

		public override Func<CategoryReview, ICategoryReviewModel> MapFromConcreteList => BaseModelMapper.MapCategoryReviewModelFromEntityList;

	}
}
