/*
 * Adapts a generic nameable-entity workflow to account terms by naming the entity set to query,
 * adding an account-key filter to searches, and supplying the entity-to-model mappers at full,
 * lite and list detail.
 */
using System;
using System.Data.Entity;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class AccountTermWorkflow : WorkflowForNameableBases<IAccountTermModel, IAccountTermSearchModel, IAccountTerm, DataModel.AccountTerm>, IAccountTermWorkflow
	{
		/// <summary>
		/// The base filters are applied first and the account-key filter is chained onto their
		/// result, so it narrows an already filtered query rather than replacing it.
		/// </summary>
		protected override IQueryable<DataModel.AccountTerm> FilterQueryByModelExtension(IQueryable<DataModel.AccountTerm> query, IAccountTermSearchModel search)
		{
			return base.FilterQueryByModelExtension(query, search)
						.FilterAccountTermsByAccountKey(search.AccountKey);
		}

		public AccountTermWorkflow() { }
		public AccountTermWorkflow(IMileTroEntities context) : base(context) { }
		public AccountTermWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		protected override IDbSet<DataModel.AccountTerm> GetDbSet()
		{
			return EntityContext.AccountTerms;
		}
		/// <summary>
		/// These properties return the mapper methods themselves rather than mapped models, leaving
		/// the choice of detail level to the caller.
		/// </summary>
		public override Func<DataModel.AccountTerm, IAccountTermModel> MapFromConcreteFull { get => BaseModelMapper.MapAccountTermModelFromEntityFull; }
		public override Func<DataModel.AccountTerm, IAccountTermModel> MapFromConcreteLite { get => BaseModelMapper.MapAccountTermModelFromEntityLite; }
		public override Func<DataModel.AccountTerm, IAccountTermModel> MapFromConcreteList { get => BaseModelMapper.MapAccountTermModelFromEntityList; }
	}
}
