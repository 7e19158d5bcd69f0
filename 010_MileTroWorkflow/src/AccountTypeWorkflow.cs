/*
 * Adapts the generic typable workflow base to account types by filling in the abstract members it
 * declares: the AccountTypes entity set and three mappers that turn an AccountType entity into an
 * ITypeModel at full, lite or list detail.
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
	public class AccountTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IAccountType, AccountType>
		, IAccountTypeWorkflow
	{
		public AccountTypeWorkflow() { }
		public AccountTypeWorkflow(IMileTroEntities context) : base(context) { }
		public AccountTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#region Abstract Members
		/// <summary>
		/// Reads the set from EntityContext on each call, so the result follows whichever context
		/// the base exposes at that moment.
		/// </summary>
		protected override IDbSet<AccountType> GetDbSet() { return EntityContext.AccountTypes; }
		public override Func<AccountType, ITypeModel> MapFromConcreteFull => BaseModelMapper.MapAccountTypeModelFromEntityFull;
		public override Func<AccountType, ITypeModel> MapFromConcreteLite => BaseModelMapper.MapAccountTypeModelFromEntityLite;
		public override Func<AccountType, ITypeModel> MapFromConcreteList => BaseModelMapper.MapAccountTypeModelFromEntityList;
		#endregion
	}
}
