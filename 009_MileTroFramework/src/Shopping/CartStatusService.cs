/*
 * Exposes cart statuses as ServiceStack endpoints. The request classes carry the routes and, for
 * every write operation, an [Authenticate] requirement. CartStatusService maps each request onto
 * one call of Workflows.CartStatuses. The full list and the dropdown listing go through the same
 * GetPagedResults helper, which packs the search output and its out parameters into a
 * CartStatusPagedResults. The other handlers look a status up, create, update, deactivate,
 * reactivate or delete it by the ID or Key taken from the URL, returning the workflow's result.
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
    /// Inherits the search and paging criteria from StatusSearchModel, and the query string fills
    /// them on a GET.
    /// </summary>
    [Route("/Shopping/CartStatuses/", "GET", Summary = "Use to get a list of cart statuses")]
    public class GetCartStatuses : StatusSearchModel, IReturn<CartStatusPagedResults>
    {
    }
    [Route("/Shopping/CartStatuses/Listing", "GET", Summary = "Use to get a list of cart statuses as a listing only (for dropdowns)")]
    public class GetCartStatusesAsListing : StatusSearchModel, IReturn<CartStatusPagedResults>
    {
    }
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Shopping/CartStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
    public class GetCartStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>>
    {
    }

    [Route("/Shopping/CartStatus/{ID}", "GET", Summary = "Use to get a specific cart status")]
    public class GetCartStatus : ImplementsID, IReturn<StatusModel>
    {
    }
    /// <summary>
    /// {Key} is the status's custom key, so the same status can be addressed without knowing its
    /// numeric ID.
    /// </summary>
    [Route("/Shopping/CartStatus/{Key}/Key", "GET", Summary = "Use to get a specific cart status by the custom key")]
    public class GetCartStatusByKey : ImplementsKey, IReturn<StatusModel>
    {
    }

    [Route("/Shopping/CartStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckCartStatusExistsByKey : ImplementsKey, IReturn<int?>
    {
    }

    /// <summary>
    /// The body is bound straight into this StatusModel subclass, which the handler hands to the
    /// workflow without copying fields.
    /// </summary>
    [Authenticate]
    [Route("/Shopping/CartStatus/Create", "POST", Summary = "Use to create a new cart status")]
    public class CreateCartStatus : StatusModel, IReturn<StatusModel>
    {
    }
    /// <summary>
    /// Shares its path with GetCartStatus and differs only by verb, so a POST to the same address
    /// updates while a GET reads.
    /// </summary>
    [Authenticate]
    [Route("/Shopping/CartStatus/{ID}", "POST", Summary = "Use to create a new cart status")]
    public class UpdateCartStatus : StatusModel, IReturn<StatusModel>
    {
    }

    [Authenticate]
    [Route("/Shopping/CartStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific cart status from the system [Soft-Delete]")]
    public class DeactivateCartStatus : ImplementsID, IReturn<bool>
    {
    }
    [Authenticate]
    [Route("/Shopping/CartStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific cart status from the system [Soft-Delete]")]
    public class DeactivateCartStatusByKey : ImplementsKey, IReturn<bool>
    {
    }

    [Authenticate]
    [Route("/Shopping/CartStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific cart status from the system [Restore from Soft-Delete]")]
    public class ReactivateCartStatus : ImplementsID, IReturn<bool>
    {
    }
    [Authenticate]
    [Route("/Shopping/CartStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific cart status from the system [Restore from Soft-Delete]")]
    public class ReactivateCartStatusByKey : ImplementsKey, IReturn<bool>
    {
    }

    [Authenticate]
    [Route("/Shopping/CartStatus/{ID}/Delete", "POST", Summary = "Removes a specific cart status from the system [Hard-Delete]")]
    public class DeleteCartStatus : ImplementsID, IReturn<bool>
    {
    }
    [Authenticate]
    [Route("/Shopping/CartStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific cart status from the system [Hard-Delete]")]
    public class DeleteCartStatusByKey : ImplementsKey, IReturn<bool>
    {
    }
    #endregion

    #region Response Models
    public class CartStatusPagedResults : PagedResults<StatusModel>
    {
    }
    #endregion

    #region Services
    public class CartStatusService : MileTroServiceBase
    {
        #region Helpers
        /// <summary>
        /// Fills a CartStatusPagedResults from one workflow search; asListing is false for the full
        /// list and true for the dropdown listing.
        /// </summary>
        private CartStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
        {
            var ret = new CartStatusPagedResults();

            int totalPages;
            int totalCount;
            // Cast<StatusModel> throws if any returned item is not a StatusModel, so the workflow
            // must yield only that type for this call to succeed.
            ret.Results = Workflows.CartStatuses.Search(request, asListing, out totalPages, out totalCount).Cast<StatusModel>().ToList();
            ret.CurrentCount = ret.Results.Count;
            // Without Paging the page is reported as 1; otherwise StartIndex is copied as is, so
            // StartIndex 2 gives CurrentPage 2.
            ret.CurrentPage = request.Paging?.StartIndex ?? 1;
            ret.TotalPages = totalPages;
            ret.TotalCount = totalCount;

            return ret;
        }
        #endregion

        public CartStatusPagedResults Any(GetCartStatuses request)
        {
            return GetPagedResults(request, false);
        }

        public CartStatusPagedResults Any(GetCartStatusesAsListing request)
        {
            return GetPagedResults(request, true);
        }

        /// <summary>
        /// A direct cast: a non-StatusModel result throws, and null comes back as null.
        /// </summary>
        public StatusModel Any(GetCartStatus request)
        {
            return (StatusModel)Workflows.CartStatuses.Get(request.ID);
        }

        public StatusModel Any(GetCartStatusByKey request)
        {
            return (StatusModel)Workflows.CartStatuses.Get(request.Key);
        }

        /// <summary>
        /// The workflow's nullable ID is returned unchanged, so callers can test existence without
        /// loading the whole status.
        /// </summary>
        public int? Any(CheckCartStatusExistsByKey request)
        {
            return Workflows.CartStatuses.CheckExistsByKey(request.Key);
        }

        public StatusModel Any(CreateCartStatus request)
        {
            return (StatusModel)Workflows.CartStatuses.Create(request);
        }

        public StatusModel Any(UpdateCartStatus request)
        {
            return (StatusModel)Workflows.CartStatuses.Update(request);
        }

        /// <summary>
        /// The workflow's bool is returned unchanged; the ByKey variants below do the same, looked
        /// up by the custom key instead of the ID.
        /// </summary>
        public bool Any(DeactivateCartStatus request)
        {
            return Workflows.CartStatuses.Deactivate(request.ID);
        }

        public bool Any(DeactivateCartStatusByKey request)
        {
            return Workflows.CartStatuses.Deactivate(request.Key);
        }

        public bool Any(ReactivateCartStatus request)
        {
            return Workflows.CartStatuses.Reactivate(request.ID);
        }

        public bool Any(ReactivateCartStatusByKey request)
        {
            return Workflows.CartStatuses.Reactivate(request.Key);
        }

        public bool Any(DeleteCartStatus request)
        {
            return Workflows.CartStatuses.Delete(request.ID);
        }

        public bool Any(DeleteCartStatusByKey request)
        {
            return Workflows.CartStatuses.Delete(request.Key);
        }
    }
    #endregion
}
