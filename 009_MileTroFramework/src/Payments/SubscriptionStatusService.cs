/*
 * Handles the subscription status requests by delegating each one to
 * Workflows.SubscriptionStatuses and casting loosely typed results to StatusModel. ServiceStack
 * picks the Any overload whose parameter type matches the incoming DTO. The two search requests
 * differ only in the asListing flag they pass to the shared helper.
 */
#region

using System.Linq;
using MileTro.Models;
using MileTro.Workflow;

#endregion

namespace MileTro.Framework.Payments
{
	public class SubscriptionStatusService : MileTroServiceBase
	{
		#region Protected

		/// <summary>
		/// Runs the workflow search and copies its page and match totals into the result.
		/// </summary>
		private SubscriptionStatusPagedResults GetPagedResults( StatusSearchModel request, bool asListing )
		 {
			var results = new SubscriptionStatusPagedResults();
			int pages;
			int count;

			// The out parameters carry total pages and total matches. Cast throws
			// InvalidCastException for any item that is not a StatusModel.
			results.Results = Workflows.SubscriptionStatuses.Search( request, asListing, out pages, out count ).Cast<StatusModel>().ToList();
			results.CurrentCount = results.Results.Count;
			// Falls back to 1 when the request carries no Paging, and otherwise echoes StartIndex.
			results.CurrentPage = request.Paging?.StartIndex ?? 1;
			results.TotalPages = pages;
			results.TotalCount = count;

			return results;
		}

		#endregion

		#region Get

		public SubscriptionStatusPagedResults Any( GetSubscriptionStatuses request )
		{
			return GetPagedResults( request, false );
		}

		public SubscriptionStatusPagedResults Any( GetSubscriptionStatusesAsListing request )
		{
			return GetPagedResults( request, true );
		}

		public StatusModel Any( GetSubscriptionStatus request )
		{
			// A null workflow result passes through the cast as null, while a non-StatusModel
			// result throws.
			return ( StatusModel )Workflows.SubscriptionStatuses.Get( request.ID );
		}

		public StatusModel Any( GetSubscriptionStatusByKey request )
		{
			return ( StatusModel )Workflows.SubscriptionStatuses.Get( request.Key );
		}
		public int? Any( CheckSubscriptionStatusExistsByKey request )
		{
			return Workflows.SubscriptionStatuses.CheckExistsByKey( request.Key );
		}

		#endregion

		#region CUD Calls

		public StatusModel Any( CreateSubscriptionStatus request )
		{
			// The request DTO already is a StatusModel, so it is handed to the workflow as the
			// record to create.
			return ( StatusModel )Workflows.SubscriptionStatuses.Create( request );
		}

		public StatusModel Any( UpdateSubscriptionStatus request )
		{
			return ( StatusModel )Workflows.SubscriptionStatuses.Update( request );
		}

		public bool Any( DeactivateSubscriptionStatus request )
		{
			return Workflows.SubscriptionStatuses.Deactivate( request.ID );
		}

		public bool Any( DeactivateSubscriptionStatusByKey request )
		{
			return Workflows.SubscriptionStatuses.Deactivate( request.Key );
		}

		public bool Any( ReactivateSubscriptionStatus request )
		{
			return Workflows.SubscriptionStatuses.Reactivate( request.ID );
		}

		public bool Any( ReactivateSubscriptionStatusByKey request )
		{
			return Workflows.SubscriptionStatuses.Reactivate( request.Key );
		}

		public bool Any( DeleteSubscriptionStatus request )
		{
			// Hard-deletes by ID and returns the workflow's bool unchanged.
			return Workflows.SubscriptionStatuses.Delete( request.ID );
		}

		public bool Any( DeleteSubscriptionStatusByKey request )
		{
			return Workflows.SubscriptionStatuses.Delete( request.Key );
		}

		#endregion
	}
}
