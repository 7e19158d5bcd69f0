/*
 * Adapts the generic entity workflow base to account reviews. The class names the AccountReviews
 * set on the entity context, and three mapper delegates that turn an AccountReview entity into an
 * IAccountReviewModel at full, lite or list detail.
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
	public class AccountReviewWorkflow : WorkflowForBases<IAccountReviewModel, IAccountReviewSearchModel, IAccountReview, AccountReview>, IAccountReviewWorkflow
	{

		/// <summary>
		/// Calls the base's parameterless constructor, so any context setup is left to the base
		/// class.
		/// </summary>
		public AccountReviewWorkflow() { }

		public AccountReviewWorkflow(IMileTroEntities context) : base(context) { }

		public AccountReviewWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<AccountReview> GetDbSet()
		{
			return EntityContext.AccountReviews;
		}

		public override Func<AccountReview, IAccountReviewModel> MapFromConcreteFull => BaseModelMapper.MapAccountReviewModelFromEntityFull;

		public override Func<AccountReview, IAccountReviewModel> MapFromConcreteLite => BaseModelMapper.MapAccountReviewModelFromEntityLite;

		public override Func<AccountReview, IAccountReviewModel> MapFromConcreteList => BaseModelMapper.MapAccountReviewModelFromEntityList;

	}
}
