/*
 * Ties the generic workflow base to account attribute records. It returns the AccountAttributes
 * set and three BaseModelMapper delegates that build an IAttributeModel from an AccountAttribute.
 * The model and search types are the shared attribute interfaces, not account-specific ones.
 * Constructors forward their contexts to the base unchanged.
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
	/// Hardcoded and concrete workflow for working with Account Attribute objects
	/// </summary>
	public class AccountAttributeWorkflow :
		WorkflowForBases<IAttributeModel, IAttributeSearchModel, IAccountAttribute, DataModel.AccountAttribute>,
		IAccountAttributeWorkflow
	{
		#region Constructors

		/// <summary>
		/// Standard Constructor
		/// </summary>
		public AccountAttributeWorkflow() { }

		/// <summary>
		/// Standard Constructor
		/// </summary>
		/// <param name="context"></param>
		public AccountAttributeWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>
		/// Standard Constructor
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AccountAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion

		#region IWorkflowBaseHasDbSet<AccountAttribute> Implementation

		/// <summary>
		/// Reads through EntityContext, so changes made via this set are tracked there and not in
		/// AlternateContext.
		/// </summary>
		protected override IDbSet<AccountAttribute> GetDbSet()
		{
			return EntityContext.AccountAttributes;
		}

		#endregion

		#region IWorkflowForBases<IAttributeModel, IAttributeSearchModel, IAccountAttribute, AccountAttribute> Implementation

		/// <summary>
		/// Each property returns a mapper method as a delegate, so mapping happens only when a
		/// caller invokes it on an entity.
		/// </summary>
		public override Func<AccountAttribute, IAttributeModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAccountAttributeModelFromEntityFull; }
		}

		public override Func<AccountAttribute, IAttributeModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAccountAttributeModelFromEntityLite; }
		}

		public override Func<AccountAttribute, IAttributeModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAccountAttributeModelFromEntityList; }
		}

		#endregion
	}
}
