/*
 * Manages the records that link an account to a price point, on top of a generic workflow base
 * class that it supplies with a DbSet, three mappers and extra search filters. Callers can address
 * a link by the custom keys of its account and price point instead of by ID. On save, a missing
 * account ID or price point ID is resolved from its key through the account and price point
 * workflows. Those two workflows come either from the registry container or from the constructor.
 */
using System;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using MapFromConcrete = System.Func<MileTro.DataModel.AccountPricePoint, MileTro.Interfaces.Models.IAccountPricePointModel>;

namespace MileTro.Workflow
{
	using Mapper = MileTro.Mapper.BaseModelMapper;

	public class AccountPricePointWorkflow : WorkflowForBases<IAccountPricePointModel, IAccountPricePointSearchModel, IAccountPricePoint, AccountPricePoint>, Interfaces.Workflow.IAccountPricePointWorkflow
	{
		/// <summary>
		/// Used only when saving, to turn the model's AccountKey into an ID. Every constructor sets
		/// it.
		/// </summary>
		private IAccountWorkflow AccountWorkflow { get; }
		private IPricePointWorkflow PricePointWorkflow { get; }

		public IAccountPricePointModel Get(string accountKey, string pricePointKey)
		{
			// The key filters run in the database. ToList then loads every matching row, and each
			// row is mapped with the full mapper before the first is taken. When nothing matches,
			// the result is null.
			return GetDbSet().FilterByAccountCustomKey(accountKey).FilterByPricePointCustomKey(pricePointKey).ToList().Select(MapFromConcreteFull).FirstOrDefault();
		}

		protected override IQueryable<AccountPricePoint> FilterQueryByModelExtension(IQueryable<AccountPricePoint> query, IAccountPricePointSearchModel search)
		{
			// The account and price point criteria are chained onto whatever query the base
			// filters return, so each of them narrows the same query further.
			return base.FilterQueryByModelExtension(query, search)
						.FilterByAccountID(search.AccountID)
						.FilterByAccountCustomKey(search.AccountKey)
						.FilterByAccountName(search.AccountName)
						.FilterByPricePointID(search.PricePointID)
						.FilterByPricePointCustomKey(search.PricePointKey)
						.FilterByPricePointName(search.PricePointName);
		}

		public bool Deactivate(string accountKey, string pricePointKey)
		{
			// Contracts
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(accountKey));
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(pricePointKey));

			// SingleOrDefault throws when more than one row matches the key pair and gives null
			// when none does. That entity, or null, goes to the base Deactivate overload.
			var concrete = GetDbSet().FilterByAccountCustomKey(accountKey).FilterByPricePointCustomKey(pricePointKey).SingleOrDefault();
			var result = Deactivate(concrete);
			return result;
		}

		public bool Delete(string accountKey, string pricePointKey)
		{
			// Contracts
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(accountKey));
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(pricePointKey));

			// Looks up the row the same way as Deactivate, so a duplicated key pair throws here
			// too before the base Delete overload is reached.
			var concrete = GetDbSet().FilterByAccountCustomKey(accountKey).FilterByPricePointCustomKey(pricePointKey).SingleOrDefault();
			var result = Delete(concrete);
			return result;
		}

		#region DI Constructors
		public AccountPricePointWorkflow() : base()
		{
			// Without injected arguments, both dependent workflows are fetched from the registry
			// container.
			AccountWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAccountWorkflow>();
			PricePointWorkflow = RegistryLoader.ContainerInstance.GetInstance<IPricePointWorkflow>();
		}
		
		public AccountPricePointWorkflow(IMileTroEntities context, IAccountWorkflow accountWorkflow, IPricePointWorkflow pricePointWorkflow) : base(context)
		{
			// All of these constructors MUST be defined for proper execution
			AccountWorkflow = accountWorkflow;
			PricePointWorkflow = pricePointWorkflow;
		}
		
		public AccountPricePointWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAccountWorkflow accountWorkflow, IPricePointWorkflow pricePointWorkflow) : base(context, altContext)
		{
			// All of these constructors MUST be defined for proper execution
			AccountWorkflow = accountWorkflow;
			PricePointWorkflow = pricePointWorkflow;
		}
		#endregion

		#region Required Base class overrides

		protected override void AssignAdditionalProperties(IAccountPricePoint entity, IAccountPricePointModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			// A positive ID on the model wins. Otherwise the key is looked up, and a null lookup
			// result is stored as 0. For example, AccountID 0 with a key that resolves to 7 stores
			// 7, and with an unknown key stores 0.
			entity.AccountID = model.AccountID > 0 ? model.AccountID : AccountWorkflow.CheckExistsByKey(model.AccountKey) ?? 0;
			entity.PricePointID = model.PricePointID > 0 ? model.PricePointID : PricePointWorkflow.CheckExistsByKey(model.PricePointKey) ?? 0;
		}

		protected override System.Data.Entity.IDbSet<AccountPricePoint> GetDbSet()
		{
			// Always return collection of concrete entity types
			return EntityContext.AccountPricePoints;
		}

		/// <summary>
		/// Get(accountKey, pricePointKey) maps its result with this full mapper.
		/// </summary>
		public override MapFromConcrete MapFromConcreteFull { get { return Mapper.MapAccountPricePointModelFromEntityFull; } }
		public override MapFromConcrete MapFromConcreteLite { get { return Mapper.MapAccountPricePointModelFromEntityLite; } }
		public override MapFromConcrete MapFromConcreteList { get { return Mapper.MapAccountPricePointModelFromEntityList; } }

		#endregion
	}
}
