/*
 * Declares the subscription workflow contract from the shared nameable, list, map, cache, get,
 * create/update, deactivate, reactivate and delete base contracts. It adds four paged list
 * queries.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface ISubscriptionWorkflow
		: IWorkflowForNameableBases<ISubscriptionModel, ISubscriptionSearchModel, ISubscription, Subscription>
		, IWorkflowForBases<ISubscriptionModel, ISubscriptionSearchModel, ISubscription, Subscription>
		, IWorkflowBaseHasAll<ISubscriptionModel, ISubscriptionSearchModel, ISubscription, Subscription>
		, IWorkflowBaseHasMaps<Subscription, ISubscriptionModel>
		, IWorkflowHasCache<ISubscriptionModel>
		, IWorkflowBaseHasGet<ISubscriptionModel, ISubscriptionSearchModel>
		, IWorkflowBaseHasCreateUpdate<ISubscriptionModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// The account and user queries each come in two forms: one takes a nullable int id and one
		/// takes a string key. All four return their paging totals through out parameters.
		/// </summary>
		List<ISubscriptionModel> GetAllByAccountID(int? id, out int totalPages, out int totalCount);

		List<ISubscriptionModel> GetAllByAccountKey(string key, out int totalPages, out int totalCount);

		List<ISubscriptionModel> GetAllByUserID(int? id, out int totalPages, out int totalCount);

		List<ISubscriptionModel> GetAllByUserKey(string key, out int totalPages, out int totalCount);
	}
}
