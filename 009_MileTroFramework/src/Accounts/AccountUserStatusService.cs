/*
 * Exposes account user statuses as ServiceStack web endpoints and routes every call through the
 * shared `Workflows.AccountUserStatuses` workflow. Each request DTO binds route segments and query
 * or body fields to its inherited properties, and its `IReturn<T>` declares the response type for
 * typed clients. `AccountUserStatusService` holds one `Any` handler per routed DTO. Single-item
 * handlers cast the workflow result to `StatusModel`. Both list handlers go through
 * `GetPagedResults`, which wraps one page of search results and the workflow's totals in a paged
 * response.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;

using ServiceStack;

namespace MileTro.Framework.Accounts
{
    #region Request DTO's

    /// <summary>
    /// Inherits `StatusSearchModel`, so search and paging fields bind from the query string; its
    /// handler calls the search with `asListing` false.
    /// </summary>
    [Route("/Accounts/AccountUserStatuses/", "GET", Summary = "Use to get a list of account user statuses")]
	public class GetAccountUserStatuses : StatusSearchModel, IReturn<AccountUserStatusPagedResults> { }

    /// <summary>
    /// Takes the same filters as the full list, but its handler passes `asListing` true to the
    /// workflow search; both lists share `GetPagedResults`.
    /// </summary>
    [Route("/Accounts/AccountUserStatuses/Listing", "GET", Summary = "Use to get a list of account user statuses as a listing only (for dropdowns)")]
	public class GetAccountUserStatusesAsListing : StatusSearchModel, IReturn<AccountUserStatusPagedResults> { }

    /// <summary>
    /// Unlike the bare `[Authenticate]` below, this names a specific auth provider, and it declares
    /// a plain `List&lt;StatusModel&gt;` rather than the paged envelope.
    /// </summary>
    [ServiceStack.AuthenticateAttribute("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Accounts/AccountUserStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
    public class GetAccountUserStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>>
    {
    }

    /// <summary>
    /// The `{ID}` path segment binds to the `ID` property inherited from `ImplementsID`.
    /// </summary>
    [Route("/Accounts/AccountUserStatus/{ID}", "GET", Summary = "Use to get a specific account user status")]
	public class GetAccountUserStatus : ImplementsID, IReturn<StatusModel> { }

    [Route("/Accounts/AccountUserStatus/{Key}/Key", "GET", Summary = "Use to get a specific account user status by the custom key")]
	public class GetAccountUserStatusByKey : ImplementsKey, IReturn<StatusModel> { }

    /// <summary>
    /// Although it only reads, this route is POST-only; the `int?` is whatever `CheckExistsByKey`
    /// returns for the key.
    /// </summary>
    [Route("/Accounts/AccountUserStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckAccountUserStatusExistsByKey : ImplementsKey, IReturn<int?> { }

    /// <summary>
    /// `[Authenticate]` with no provider accepts any authenticated session; unauthenticated calls
    /// are rejected before the handler runs.
    /// </summary>
    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserStatus/Create", "POST", Summary = "Use to create a new account user status")]
	public class CreateAccountUserStatus : StatusModel, IReturn<StatusModel> { }

    /// <summary>
    /// Same path as the GET-by-ID route, but POST; ServiceStack picks the DTO by verb, so GET reads
    /// and POST updates.
    /// </summary>
    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserStatus/{ID}", "POST", Summary = "Use to create a new account user status")]
	public class UpdateAccountUserStatus : StatusModel, IReturn<StatusModel> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific account user status from the system [Soft-Delete]")]
	public class DeactivateAccountUserStatus : ImplementsID, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific account user status from the system [Soft-Delete]")]
	public class DeactivateAccountUserStatusByKey : ImplementsKey, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific account user status from the system [Restore from Soft-Delete]")]
	public class ReactivateAccountUserStatus : ImplementsID, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific account user status from the system [Restore from Soft-Delete]")]
	public class ReactivateAccountUserStatusByKey : ImplementsKey, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserStatus/{ID}/Delete", "POST", Summary = "Removes a specific account user status from the system [Hard-Delete]")]
	public class DeleteAccountUserStatus : ImplementsID, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific account user status from the system [Hard-Delete]")]
	public class DeleteAccountUserStatusByKey : ImplementsKey, IReturn<bool> { }

    #endregion Request DTO's

	/// <summary>
	/// A closed subclass gives `IReturn` and the handlers a concrete non-generic type to name.
	/// </summary>
	public class AccountUserStatusPagedResults : PagedResults<StatusModel> { }

	public class AccountUserStatusService : MileTroServiceBase
    {
        #region GET's

        /// <summary>
        /// `Any` accepts any HTTP verb; the DTO's `Route` attribute is what limits the verb.
        /// </summary>
        public AccountUserStatusPagedResults Any(GetAccountUserStatuses request) { return this.GetPagedResults(request, false); }

        public AccountUserStatusPagedResults Any(GetAccountUserStatusesAsListing request) { return this.GetPagedResults(request, true); }

        /// <summary>
        /// The explicit cast passes a null result through as null, but throws
        /// `InvalidCastException` if the workflow returns an object that is not a `StatusModel`.
        /// </summary>
        public StatusModel Any(GetAccountUserStatus request) { return (StatusModel)Workflows.AccountUserStatuses.Get(request.ID); }

        public StatusModel Any(GetAccountUserStatusByKey request) { return (StatusModel)Workflows.AccountUserStatuses.Get(request.Key); }

        public int? Any(CheckAccountUserStatusExistsByKey request) { return Workflows.AccountUserStatuses.CheckExistsByKey(request.Key); }

        #endregion GET's

        #region POST's

        public StatusModel Any(CreateAccountUserStatus request) { return (StatusModel)Workflows.AccountUserStatuses.Create(request); }

        public StatusModel Any(UpdateAccountUserStatus request) { return (StatusModel)Workflows.AccountUserStatuses.Update(request); }

        /// <summary>
        /// The workflow's boolean is returned unchanged; deactivate, reactivate and delete each
        /// have an ID and a key variant.
        /// </summary>
        public bool Any(DeactivateAccountUserStatus request) { return Workflows.AccountUserStatuses.Deactivate(request.ID); }

        public bool Any(DeactivateAccountUserStatusByKey request) { return Workflows.AccountUserStatuses.Deactivate(request.Key); }

        public bool Any(ReactivateAccountUserStatus request) { return Workflows.AccountUserStatuses.Reactivate(request.ID); }

        public bool Any(ReactivateAccountUserStatusByKey request) { return Workflows.AccountUserStatuses.Reactivate(request.Key); }

        public bool Any(DeleteAccountUserStatus request) { return Workflows.AccountUserStatuses.Delete(request.ID); }

        public bool Any(DeleteAccountUserStatusByKey request) { return Workflows.AccountUserStatuses.Delete(request.Key); }

        #endregion POST's

        #region Common Search

		/// <summary>
		/// Shared by both list handlers; `asListing` is the only difference between them.
		/// </summary>
		private AccountUserStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
            // Both out values are assigned by the time `Search` returns. `Cast` throws if any item
            // is not a `StatusModel`, and `ToList` materializes the page so `Count` is exact.
            var results =
                    Workflows
                        .AccountUserStatuses
                        .Search(request, asListing, out int totalPages, out int totalCount)
                        .Cast<StatusModel>()
						.ToList();
            // `CurrentPage` falls back to 1 when `Paging` is null; e.g. null gives 1, and a
            // `StartIndex` of 3 gives 3.
            return new AccountUserStatusPagedResults
            {
				Results = results,
				CurrentCount = results.Count,
                CurrentPage = request.Paging?.StartIndex ?? 1,
                TotalPages = totalPages,
                TotalCount = totalCount,
			};
		}

		#endregion Common Search
    }

}
