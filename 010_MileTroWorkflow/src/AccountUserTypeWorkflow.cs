/*
 * Specialises the typable workflow base for account user types, supplying the AccountUserTypes
 * entity set and the full, lite and list mappers that convert an AccountUserType entity into an
 * ITypeModel.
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
	public class AccountUserTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IAccountUserType, AccountUserType>
		, IAccountUserTypeWorkflow
	{
		/// <summary>
		/// Leaves all setup to the parameterless base constructor; no context is passed here.
		/// </summary>
		public AccountUserTypeWorkflow() { }
		public AccountUserTypeWorkflow(IMileTroEntities context) : base(context) { }
		public AccountUserTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#region Abstract Members
		/// <summary>
		/// Each call reads EntityContext afresh rather than caching the set.
		/// </summary>
		protected override IDbSet<AccountUserType> GetDbSet() { return EntityContext.AccountUserTypes; }
		public override Func<AccountUserType, ITypeModel> MapFromConcreteFull => BaseModelMapper.MapAccountUserTypeModelFromEntityFull;
		public override Func<AccountUserType, ITypeModel> MapFromConcreteLite => BaseModelMapper.MapAccountUserTypeModelFromEntityLite;
		public override Func<AccountUserType, ITypeModel> MapFromConcreteList => BaseModelMapper.MapAccountUserTypeModelFromEntityList;
		#endregion
	}
}
