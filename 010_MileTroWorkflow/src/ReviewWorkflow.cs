/*
 * Connects review records to the nameable variant of the base workflow. GetDbSet supplies the
 * Reviews set of the entity context, and three properties name the BaseModelMapper functions that
 * build an IReviewModel from a Review at full, lite and list detail.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	public class ReviewWorkflow
		: WorkflowForNameableBases<IReviewModel, IReviewSearchModel, IReview, Review>, IReviewWorkflow
	{
		/// <summary>
		/// The constructors only forward their contexts to the base, with none, one or both.
		/// </summary>
		public ReviewWorkflow()
			: base() { }
		public ReviewWorkflow(IMileTroEntities context)
			: base(context) { }
		public ReviewWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext) { }

		/// <summary>
		/// EntityContext is read on each call, not cached here.
		/// </summary>
		protected override IDbSet<Review> GetDbSet()
		{
			return EntityContext.Reviews;
		}

		/// <summary>
		/// These delegates fix the element types of the generic base, so a mapper must take a
		/// Review and return an IReviewModel.
		/// </summary>
		public override Func<Review, IReviewModel> MapFromConcreteFull { get { return BaseModelMapper.MapReviewModelFromEntityFull; } }
		public override Func<Review, IReviewModel> MapFromConcreteLite { get { return BaseModelMapper.MapReviewModelFromEntityLite; } }
		public override Func<Review, IReviewModel> MapFromConcreteList { get { return BaseModelMapper.MapReviewModelFromEntityList; } }

	}
}
