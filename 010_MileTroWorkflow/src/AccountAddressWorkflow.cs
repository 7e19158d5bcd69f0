/*
 * Ties the nameable workflow base to account address records. It does this by supplying the DbSet
 * to work against and three delegates that turn an AccountAddress entity into an
 * IAccountAddressModel. Each constructor forwards its contexts to the base unchanged.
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
	/// Hardcoded and concrete workflow for working with Account Address objects
	/// </summary>
	public class AccountAddressWorkflow :
		WorkflowForNameableBases<IAccountAddressModel, IAccountAddressSearchModel, IAccountAddress, DataModel.AccountAddress>,
		IAccountAddressWorkflow
	{
		#region Constructors

		/// <summary>
		/// Standard Constructor
		/// </summary>
		public AccountAddressWorkflow() { }

		/// <summary>
		/// Standard Constructor
		/// </summary>
		/// <param name="context"></param>
		public AccountAddressWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>
		/// Standard Constructor
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AccountAddressWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion

		#region IWorkflowBaseHasDbSet<AccountAddress> Implementation

		/// <summary>
		/// The set is read from EntityContext rather than AlternateContext, so queries and tracked
		/// changes made through it belong to that context.
		/// </summary>
		protected override IDbSet<AccountAddress> GetDbSet()
		{
			return EntityContext.AccountAddresses;
		}

		#endregion

		#region IWorkflowForBases<IAccountAddressModel, IAccountAddressSearchModel, IAccountAddress, AccountAddress> Implementation

		/// <summary>
		/// Each of these three properties returns a BaseModelMapper method as a delegate. No
		/// mapping runs until a caller invokes the delegate with an entity.
		/// </summary>
		public override Func<AccountAddress, IAccountAddressModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAccountAddressModelFromEntityFull; }
		}

		public override Func<AccountAddress, IAccountAddressModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAccountAddressModelFromEntityLite; }
		}

		public override Func<AccountAddress, IAccountAddressModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAccountAddressModelFromEntityList; }
		}

		#endregion
	}
}
