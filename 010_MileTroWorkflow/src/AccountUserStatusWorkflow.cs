/*
 * Adapts the generic statusable workflow base to account user statuses by filling in its abstract
 * members: the AccountUserStatuses entity set and three mappers from an AccountUserStatus entity
 * to an IStatusModel, one per detail level.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Mapper;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
	public class AccountUserStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, IAccountUserStatus, AccountUserStatus>
		, IAccountUserStatusWorkflow
	{
		public AccountUserStatusWorkflow() { }
		public AccountUserStatusWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Both contexts are forwarded unchanged to the base constructor, in the order received.
		/// </summary>
		public AccountUserStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#region Abstract Members
		protected override IDbSet<AccountUserStatus> GetDbSet() { return EntityContext.AccountUserStatuses; }
		/// <summary>
		/// Each mapper property converts a BaseModelMapper method to a Func, so callers receive a
		/// delegate, not a mapped result.
		/// </summary>
		public override Func<AccountUserStatus, IStatusModel> MapFromConcreteFull => BaseModelMapper.MapAccountUserStatusModelFromEntityFull;
		public override Func<AccountUserStatus, IStatusModel> MapFromConcreteLite => BaseModelMapper.MapAccountUserStatusModelFromEntityLite;
		public override Func<AccountUserStatus, IStatusModel> MapFromConcreteList => BaseModelMapper.MapAccountUserStatusModelFromEntityList;
		#endregion
	}
}
