/*
 * Ties the statusable workflow base to account status records. It supplies the AccountStatuses set
 * and three BaseModelMapper delegates that build the shared IStatusModel from an AccountStatus
 * entity. Constructors pass their contexts to the base unchanged.
 */
using System.Data.Entity;

using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Interfaces.DataModel;
using MileTro.DataModel;
using MileTro.Mapper;
using System;

namespace MileTro.Workflow
{
	/// <summary>
	/// Hardcoded and concrete workflow for working with Account Status objects
	/// </summary>
	public class AccountStatusWorkflow :
		WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, IAccountStatus, AccountStatus>,
		IAccountStatusWorkflow
	{
		#region Constructors

		/// <summary>
		/// Standard Constructor
		/// </summary>
		public AccountStatusWorkflow() { }

		/// <summary>
		/// Standard Constructor
		/// </summary>
		/// <param name="context"></param>
		public AccountStatusWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>
		/// Standard Constructor
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AccountStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion

		#region IWorkflowBaseHasDbSet<AccountStatus> Implementation

		/// <summary>
		/// The set comes from EntityContext, so tracked changes belong to that context rather than
		/// AlternateContext.
		/// </summary>
		protected override IDbSet<AccountStatus> GetDbSet()
		{
			return EntityContext.AccountStatuses;
		}

		#endregion

		#region IWorkflowForBases<IStatusModel, IStatusSearchModel, IAccountStatus, AccountStatus> Implementation

		/// <summary>
		/// These properties return mapper methods as delegates, so no mapping runs until one is
		/// invoked with an entity.
		/// </summary>
		public override Func<AccountStatus, IStatusModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAccountStatusModelFromEntityFull; }
		}

		public override Func<AccountStatus, IStatusModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAccountStatusModelFromEntityLite; }
		}

		public override Func<AccountStatus, IStatusModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAccountStatusModelFromEntityList; }
		}

		#endregion
	}
}
