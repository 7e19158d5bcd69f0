/*
 * Declares the account price point workflow. It inherits the shared base, listing, mapping, cache,
 * get, create/update, deactivate, reactivate and delete contracts over the account price point
 * model, search model and entity types. It also adds overloads addressed by a pair of string keys.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IAccountPricePointWorkflow : IWorkflowForBases<IAccountPricePointModel, IAccountPricePointSearchModel, IAccountPricePoint, AccountPricePoint>, IWorkflowBaseHasAll<IAccountPricePointModel, IAccountPricePointSearchModel, IAccountPricePoint, AccountPricePoint>, IWorkflowBaseHasMaps<AccountPricePoint, IAccountPricePointModel>, IWorkflowHasCache<IAccountPricePointModel>, IWorkflowBaseHasGet<IAccountPricePointModel, IAccountPricePointSearchModel>, IWorkflowBaseHasCreateUpdate<IAccountPricePointModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// Addresses a record by an account key together with a price point key, rather than by one
		/// identifier.
		/// </summary>
		IAccountPricePointModel Get(string accountKey, string pricePointKey);
		/// <summary>
		/// Deactivate and delete report their outcome as a bool flag rather than returning a model.
		/// </summary>
		bool Deactivate(string accountKey, string pricePointKey);
		bool Delete(string accountKey, string pricePointKey);
	}
}
