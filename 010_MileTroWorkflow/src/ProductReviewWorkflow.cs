/*
 * Supplies the product review details the generic workflow base needs: the ProductReviews set read
 * through EntityContext, and the mapper functions that produce IProductReviewModel instances from
 * ProductReview entities.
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
	public class ProductReviewWorkflow : WorkflowForBases<IProductReviewModel, IProductReviewSearchModel, IProductReview, ProductReview>, IProductReviewWorkflow
	{

		public ProductReviewWorkflow() { }

		public ProductReviewWorkflow(IMileTroEntities context) : base(context) { }

		public ProductReviewWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Returns the set property itself, unfiltered, rather than a query over it.
		/// </summary>
		protected override IDbSet<ProductReview> GetDbSet()
		{
			return EntityContext.ProductReviews;
		}

		/// <summary>
		/// Each property converts a method group to a Func, so reading it yields a delegate and
		/// runs no mapping.
		/// </summary>
		public override Func<ProductReview, IProductReviewModel> MapFromConcreteFull => BaseModelMapper.MapProductReviewModelFromEntityFull;

		public override Func<ProductReview, IProductReviewModel> MapFromConcreteLite => BaseModelMapper.MapProductReviewModelFromEntityLite;

		public override Func<ProductReview, IProductReviewModel> MapFromConcreteList => BaseModelMapper.MapProductReviewModelFromEntityList;

	}
}
