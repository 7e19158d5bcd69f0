/*
 * Handles the subscription payment type requests by passing each DTO, or its ID or Key, to
 * Workflows.SubscriptionPaymentTypes and returning the result. Where the workflow result is
 * loosely typed, it is cast to TypeModel. ServiceStack dispatches each request to the Any overload
 * whose parameter type matches, for any HTTP verb. Both search requests share one helper, which
 * fills in the paging fields.
 */
#region

using System.Linq;
using MileTro.Models;
using MileTro.Workflow;

#endregion

namespace MileTro.Framework.Payments
{
	public class SubscriptionPaymentTypeService : MileTroServiceBase
	{
		#region Protected

		/// <summary>
		/// Builds a single page of results. The asListing flag is forwarded to the workflow search
		/// unchanged.
		/// </summary>
		private SubscriptionPaymentTypePagedResults GetPagedResults( TypeSearchModel request, bool asListing )
		 {
			var results = new SubscriptionPaymentTypePagedResults();
			int pages;
			int count;

			// Search reports the total pages and total matches through its out parameters. Cast
			// throws InvalidCastException if any item is not a TypeModel.
			results.Results = Workflows.SubscriptionPaymentTypes.Search( request, asListing, out pages, out count ).Cast<TypeModel>().ToList();
			results.CurrentCount = results.Results.Count();
			// Echoes the request's StartIndex, or uses 1 when Paging is null. The value is not
			// computed from the search results.
			results.CurrentPage = request.Paging?.StartIndex ?? 1;
			results.TotalPages = pages;
			results.TotalCount = count;

			return results;
		}

		#endregion

		#region Get

		public SubscriptionPaymentTypePagedResults Any( GetSubscriptionPaymentTypes request )
		{
			return GetPagedResults( request, false );
		}

		public SubscriptionPaymentTypePagedResults Any( GetSubscriptionPaymentTypesAsListing request )
		{
			return GetPagedResults( request, true );
		}

		public TypeModel Any( GetSubscriptionPaymentType request )
		{
			// An explicit cast: a null result stays null, and a result of any other type throws
			// InvalidCastException.
			return ( TypeModel )Workflows.SubscriptionPaymentTypes.Get( request.ID );
		}

		public TypeModel Any( GetSubscriptionPaymentTypeByKey request )
		{
			return ( TypeModel )Workflows.SubscriptionPaymentTypes.Get( request.Key );
		}
		/// <summary>
		/// Forwards the workflow's int? unchanged, so an unknown key comes back as null rather than
		/// as an error.
		/// </summary>
		public int? Any( CheckSubscriptionPaymentTypeExistsByKey request )
		{
			return Workflows.SubscriptionPaymentTypes.CheckExistsByKey( request.Key );
		}

		#endregion

		#region CUD Calls

		public TypeModel Any( CreateSubscriptionPaymentType request )
		{
			// The request DTO is itself the TypeModel to create, so it goes to the workflow
			// directly.
			return ( TypeModel )Workflows.SubscriptionPaymentTypes.Create( request );
		}

		public TypeModel Any( UpdateSubscriptionPaymentType request )
		{
			return ( TypeModel )Workflows.SubscriptionPaymentTypes.Update( request );
		}

		public bool Any( DeactivateSubscriptionPaymentType request )
		{
			return Workflows.SubscriptionPaymentTypes.Deactivate( request.ID );
		}

		public bool Any( DeactivateSubscriptionPaymentTypeByKey request )
		{
			return Workflows.SubscriptionPaymentTypes.Deactivate( request.Key );
		}

		public bool Any( ReactivateSubscriptionPaymentType request )
		{
			return Workflows.SubscriptionPaymentTypes.Reactivate( request.ID );
		}

		public bool Any( ReactivateSubscriptionPaymentTypeByKey request )
		{
			return Workflows.SubscriptionPaymentTypes.Reactivate( request.Key );
		}

		public bool Any( DeleteSubscriptionPaymentType request )
		{
			return Workflows.SubscriptionPaymentTypes.Delete( request.ID );
		}

		public bool Any( DeleteSubscriptionPaymentTypeByKey request )
		{
			return Workflows.SubscriptionPaymentTypes.Delete( request.Key );
		}

		#endregion
	}
}
