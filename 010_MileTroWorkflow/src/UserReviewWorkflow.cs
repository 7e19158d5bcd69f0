/*
 * Connects user review records to the generic base workflow through overrides. GetDbSet picks the
 * UserReviews set of the entity context, and three properties name the BaseModelMapper functions
 * that turn a UserReview entity into an IUserReviewModel at full, lite and list detail.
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
	public class UserReviewWorkflow
		: WorkflowForBases<IUserReviewModel, IUserReviewSearchModel, IUserReview, UserReview>, IUserReviewWorkflow
	{
		/// <summary>
		/// The constructors only pass their contexts on to the base. The parameterless one passes
		/// none, and the two-context one hands over both unchanged.
		/// </summary>
		public UserReviewWorkflow()
			: base() { }
		public UserReviewWorkflow(IMileTroEntities context)
			: base(context) { }
		public UserReviewWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext) { }

		/// <summary>
		/// EntityContext is read on every call rather than stored in this class.
		/// </summary>
		protected override IDbSet<UserReview> GetDbSet()
		{
			return EntityContext.UserReviews;
		}

		/// <summary>
		/// The mapper methods must accept a UserReview and return an IUserReviewModel to fit these
		/// delegate types.
		/// </summary>
		public override Func<UserReview, IUserReviewModel> MapFromConcreteFull { get { return BaseModelMapper.MapUserReviewModelFromEntityFull; } }
		public override Func<UserReview, IUserReviewModel> MapFromConcreteLite { get { return BaseModelMapper.MapUserReviewModelFromEntityLite; } }
		public override Func<UserReview, IUserReviewModel> MapFromConcreteList { get { return BaseModelMapper.MapUserReviewModelFromEntityList; } }

	}
}
