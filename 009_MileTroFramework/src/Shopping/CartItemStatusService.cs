/*
 * Exposes cart item statuses as ServiceStack endpoints. Each request class binds a route, and some
 * also require an authenticated session. CartItemStatusService turns each request into one call on
 * Workflows.CartItemStatuses and returns that result, at most cast. The two list handlers share
 * GetPagedResults and differ only in the asListing flag. The get, exists, create, update,
 * deactivate, reactivate and delete handlers pass on the ID or Key bound from the URL, or the
 * posted model itself.
 */
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Service;
using System.Collections.Generic;
using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Shopping
{
	#region Request Models
	/// <summary>
	/// Search and paging fields come from StatusSearchModel, and IReturn tells typed ServiceStack
	/// clients that the response is a CartItemStatusPagedResults.
	/// </summary>
	[Route("/Shopping/CartItemStatuses/", "GET", Summary = "Use to get a list of cart item statuses")]
	public class GetCartItemStatuses : StatusSearchModel, IReturn<CartItemStatusPagedResults>
	{
	}
	[Route("/Shopping/CartItemStatuses/Listing", "GET", Summary = "Use to get a list of cart item statuses as a listing only (for dropdowns)")]
	public class GetCartItemStatusesAsListing : StatusSearchModel, IReturn<CartItemStatusPagedResults>
	{
	}
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Shopping/CartItemStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetCartItemStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>>
	{
	}

	/// <summary>
	/// The {ID} path segment is bound into the ID property from ImplementsID, and the Key routes
	/// below bind {Key} into ImplementsKey the same way.
	/// </summary>
	[Route("/Shopping/CartItemStatus/{ID}", "GET", Summary = "Use to get a specific cart item status")]
	public class GetCartItemStatus : ImplementsID, IReturn<StatusModel>
	{
	}
	[Route("/Shopping/CartItemStatus/{Key}/Key", "GET", Summary = "Use to get a specific cart item status by the custom key")]
	public class GetCartItemStatusByKey : ImplementsKey, IReturn<StatusModel>
	{
	}

	[Route("/Shopping/CartItemStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckCartItemStatusExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// [Authenticate] makes ServiceStack reject the call without an authenticated session; every
	/// create, update, deactivate, reactivate and delete request here carries it, while the list,
	/// get and exists requests do not.
	/// </summary>
	[Authenticate]
	[Route("/Shopping/CartItemStatus/Create", "POST", Summary = "Use to create a new cart item status")]
	public class CreateCartItemStatus : StatusModel, IReturn<StatusModel>
	{
	}
	/// <summary>
	/// The request is itself a StatusModel, so the posted fields and the {ID} from the path arrive
	/// in one object that the handler passes to the workflow as is.
	/// </summary>
	[Authenticate]
	[Route("/Shopping/CartItemStatus/{ID}", "POST", Summary = "Use to create a new cart item status")]
	public class UpdateCartItemStatus : StatusModel, IReturn<StatusModel>
	{
	}

	[Authenticate]
	[Route("/Shopping/CartItemStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific cart item status from the system [Soft-Delete]")]
	public class DeactivateCartItemStatus : ImplementsID, IReturn<bool>
	{
	}
	[Authenticate]
	[Route("/Shopping/CartItemStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific cart item status from the system [Soft-Delete]")]
	public class DeactivateCartItemStatusByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Shopping/CartItemStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific cart item status from the system [Restore from Soft-Delete]")]
	public class ReactivateCartItemStatus : ImplementsID, IReturn<bool>
	{
	}
	[Authenticate]
	[Route("/Shopping/CartItemStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific cart item status from the system [Restore from Soft-Delete]")]
	public class ReactivateCartItemStatusByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Shopping/CartItemStatus/{ID}/Delete", "POST", Summary = "Removes a specific cart item status from the system [Hard-Delete]")]
	public class DeleteCartItemStatus : ImplementsID, IReturn<bool>
	{
	}
	[Authenticate]
	[Route("/Shopping/CartItemStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific cart item status from the system [Hard-Delete]")]
	public class DeleteCartItemStatusByKey : ImplementsKey, IReturn<bool>
	{
	}
	#endregion

	#region Response Models
	public class CartItemStatusPagedResults : PagedResults<StatusModel>
	{
	}
	#endregion

	#region Services
	public class CartItemStatusService : MileTroServiceBase
	{
		#region Helpers
		/// <summary>
		/// Runs the workflow search and fills the paging envelope: Results holds the returned
		/// items, CurrentCount their number, and TotalPages and TotalCount come back through the
		/// out parameters.
		/// </summary>
		private CartItemStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var ret = new CartItemStatusPagedResults();

			int totalPages;
			int totalCount;
			// Cast<StatusModel> throws InvalidCastException if the search yields any item that is
			// not a StatusModel, and ToList gives the list whose Count is read next.
			ret.Results = Workflows.CartItemStatuses.Search(request, asListing, out totalPages, out totalCount).Cast<StatusModel>().ToList();
			ret.CurrentCount = ret.Results.Count;
			// The page number is read from Paging.StartIndex, with 1 when no Paging was sent;
			// Paging.StartIndex 3 reports page 3, a request without Paging reports page 1.
			ret.CurrentPage = request.Paging?.StartIndex ?? 1;
			ret.TotalPages = totalPages;
			ret.TotalCount = totalCount;

			return ret;
		}
		#endregion

		public CartItemStatusPagedResults Any(GetCartItemStatuses request)
		{
			return GetPagedResults(request, false);
		}

		public CartItemStatusPagedResults Any(GetCartItemStatusesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// The direct cast throws if the workflow returns something that is not a StatusModel,
		/// while a null result passes through as null.
		/// </summary>
		public StatusModel Any(GetCartItemStatus request)
		{
			return (StatusModel)Workflows.CartItemStatuses.Get(request.ID);
		}

		public StatusModel Any(GetCartItemStatusByKey request)
		{
			return (StatusModel)Workflows.CartItemStatuses.Get(request.Key);
		}

		public int? Any(CheckCartItemStatusExistsByKey request)
		{
			return Workflows.CartItemStatuses.CheckExistsByKey(request.Key);
		}

		public StatusModel Any(CreateCartItemStatus request)
		{
			return (StatusModel)Workflows.CartItemStatuses.Create(request);
		}

		public StatusModel Any(UpdateCartItemStatus request)
		{
			return (StatusModel)Workflows.CartItemStatuses.Update(request);
		}

		public bool Any(DeactivateCartItemStatus request)
		{
			return Workflows.CartItemStatuses.Deactivate(request.ID);
		}

		public bool Any(DeactivateCartItemStatusByKey request)
		{
			return Workflows.CartItemStatuses.Deactivate(request.Key);
		}

		public bool Any(ReactivateCartItemStatus request)
		{
			return Workflows.CartItemStatuses.Reactivate(request.ID);
		}

		public bool Any(ReactivateCartItemStatusByKey request)
		{
			return Workflows.CartItemStatuses.Reactivate(request.Key);
		}

		public bool Any(DeleteCartItemStatus request)
		{
			return Workflows.CartItemStatuses.Delete(request.ID);
		}

		public bool Any(DeleteCartItemStatusByKey request)
		{
			return Workflows.CartItemStatuses.Delete(request.Key);
		}
	}
	#endregion
}
