/*
 * Declares the account workflow by combining the contactable, nameable and shared base workflow
 * contracts over the account types. It adds an attribute-based ID lookup and a key-based
 * synchronization call.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IAccountWorkflow : IWorkflowForContactableBases<IAccountModel, IAccountSearchModel, IAccount, Account>, IWorkflowForNameableBases<IAccountModel, IAccountSearchModel, IAccount, Account>, IWorkflowForBases<IAccountModel, IAccountSearchModel, IAccount, Account>, IWorkflowBaseHasAll<IAccountModel, IAccountSearchModel, IAccount, Account>, IWorkflowBaseHasMaps<Account, IAccountModel>, IWorkflowHasCache<IAccountModel>, IWorkflowBaseHasGet<IAccountModel, IAccountSearchModel>, IWorkflowBaseHasCreateUpdate<IAccountModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// Returns a nullable int, so callers must handle getting no ID back for the given
		/// attribute name and value.
		/// </summary>
		int? GetAccountIDByAttributeValue(string attrName, string value);
		bool SynchronizeFromThirdParty(string key);
	}
}
