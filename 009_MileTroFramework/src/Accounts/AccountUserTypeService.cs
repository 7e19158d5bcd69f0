/*
 * Publishes account user types over ServiceStack routes, and every handler delegates to
 * `Workflows.AccountUserTypes`. Request DTOs take their bindable fields from `TypeSearchModel`,
 * `ImplementsID`, `ImplementsKey` or `TypeModel`. Write operations require an authenticated
 * session. `AccountUserTypeService` maps each DTO to one workflow call and casts single results to
 * `TypeModel`. Listing and full searches both funnel into `GetPagedResults`, which attaches page
 * and total counts from the workflow's out parameters.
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
    /// Search and paging criteria come from `TypeSearchModel`; the handler requests full items with
    /// `asListing` false.
    /// </summary>
    [Route("/Accounts/AccountUserTypes/", "GET", Summary = "Use to get a list of account user types")]
	public class GetAccountUserTypes : TypeSearchModel, IReturn<AccountUserTypePagedResults> { }

    /// <summary>
    /// Identical input to the full list; only the `asListing` flag passed to the workflow differs.
    /// </summary>
    [Route("/Accounts/AccountUserTypes/Listing", "GET", Summary = "Use to get a list of account user types as a listing only (for dropdowns)")]
	public class GetAccountUserTypesAsListing : TypeSearchModel, IReturn<AccountUserTypePagedResults> { }

    /// <summary>
    /// Requires sign-in through the named provider and declares a bare `List&lt;TypeModel&gt;`
    /// response instead of the paged wrapper.
    /// </summary>
    [ServiceStack.AuthenticateAttribute("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Accounts/AccountUserTypes/ForConnect", "POST", Summary = "Get All Accounts")]
    public class GetAccountUserTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
    {
    }

    [Route("/Accounts/AccountUserType/{ID}", "GET", Summary = "Use to get a specific account user type")]
	public class GetAccountUserType : ImplementsID, IReturn<TypeModel> { }

    /// <summary>
    /// The `{Key}` segment binds to `Key` from `ImplementsKey`, and the literal `/Key` suffix keeps
    /// this path apart from the ID route.
    /// </summary>
    [Route("/Accounts/AccountUserType/{Key}/Key", "GET", Summary = "Use to get a specific account user type by the custom key")]
	public class GetAccountUserTypeByKey : ImplementsKey, IReturn<TypeModel> { }

    /// <summary>
    /// POST-only even though nothing is changed; the result is the nullable ID from
    /// `CheckExistsByKey`.
    /// </summary>
    [Route("/Accounts/AccountUserType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckAccountUserTypeExistsByKey : ImplementsKey, IReturn<int?> { }

    /// <summary>
    /// The create DTO is itself a `TypeModel`, so the whole posted body is handed to the workflow's
    /// `Create`.
    /// </summary>
    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserType/Create", "POST", Summary = "Use to create a new account user type")]
	public class CreateAccountUserType : TypeModel, IReturn<TypeModel> { }

    /// <summary>
    /// Shares its path with the GET-by-ID route; the POST verb selects this DTO, and the posted
    /// `TypeModel` goes to `Update`.
    /// </summary>
    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserType/{ID}", "POST", Summary = "Use to create a new account user type")]
	public class UpdateAccountUserType : TypeModel, IReturn<TypeModel> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific account user type from the system [Soft-Delete]")]
	public class DeactivateAccountUserType : ImplementsID, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific account user type from the system [Soft-Delete]")]
	public class DeactivateAccountUserTypeByKey : ImplementsKey, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific account user type from the system [Restore from Soft-Delete]")]
	public class ReactivateAccountUserType : ImplementsID, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific account user type from the system [Restore from Soft-Delete]")]
	public class ReactivateAccountUserTypeByKey : ImplementsKey, IReturn<bool> { }

    /// <summary>
    /// Hard delete, as opposed to the soft `Deactivate` routes above.
    /// </summary>
    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserType/{ID}/Delete", "POST", Summary = "Removes a specific account user type from the system [Hard-Delete]")]
	public class DeleteAccountUserType : ImplementsID, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountUserType/{Key}/Delete/Key", "POST", Summary = "Removed a specific account user type from the system [Hard-Delete]")]
	public class DeleteAccountUserTypeByKey : ImplementsKey, IReturn<bool> { }

    #endregion Request DTO's

	/// <summary>
	/// Non-generic subclass so that the route and handler signatures can name one concrete response
	/// type.
	/// </summary>
	public class AccountUserTypePagedResults : PagedResults<TypeModel> { }

	public class AccountUserTypeService : MileTroServiceBase
    {
        #region GET's

        public AccountUserTypePagedResults Any(GetAccountUserTypes request) { return this.GetPagedResults(request, false); }

        public AccountUserTypePagedResults Any(GetAccountUserTypesAsListing request) { return this.GetPagedResults(request, true); }

        /// <summary>
        /// A null from the workflow stays null after the cast; an object of another type throws
        /// `InvalidCastException`.
        /// </summary>
        public TypeModel Any(GetAccountUserType request) { return (TypeModel)Workflows.AccountUserTypes.Get(request.ID); }

        public TypeModel Any(GetAccountUserTypeByKey request) { return (TypeModel)Workflows.AccountUserTypes.Get(request.Key); }

        public int? Any(CheckAccountUserTypeExistsByKey request) { return Workflows.AccountUserTypes.CheckExistsByKey(request.Key); }

        #endregion GET's

        #region POST's

        public TypeModel Any(CreateAccountUserType request) { return (TypeModel)Workflows.AccountUserTypes.Create(request); }

        public TypeModel Any(UpdateAccountUserType request) { return (TypeModel)Workflows.AccountUserTypes.Update(request); }

        /// <summary>
        /// Returns the workflow's success flag directly, with no extra checks here.
        /// </summary>
        public bool Any(DeactivateAccountUserType request) { return Workflows.AccountUserTypes.Deactivate(request.ID); }

        public bool Any(DeactivateAccountUserTypeByKey request) { return Workflows.AccountUserTypes.Deactivate(request.Key); }

        public bool Any(ReactivateAccountUserType request) { return Workflows.AccountUserTypes.Reactivate(request.ID); }

        public bool Any(ReactivateAccountUserTypeByKey request) { return Workflows.AccountUserTypes.Reactivate(request.Key); }

        public bool Any(DeleteAccountUserType request) { return Workflows.AccountUserTypes.Delete(request.ID); }

        public bool Any(DeleteAccountUserTypeByKey request) { return Workflows.AccountUserTypes.Delete(request.Key); }

        #endregion POST's

        #region Common Search

		/// <summary>
		/// Private helper behind both list endpoints; the caller chooses `asListing`.
		/// </summary>
		private AccountUserTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
            // `Search` fills `totalPages` and `totalCount` when it returns. `Cast<TypeModel>`
            // fails on any foreign item, and `ToList` fixes the page before it is counted.
            var results =
                    Workflows
                        .AccountUserTypes
                        .Search(request, asListing, out int totalPages, out int totalCount)
                        .Cast<TypeModel>()
						.ToList();
            // When `Paging` is null, `CurrentPage` reports 1; otherwise it copies `StartIndex`, so
            // a value of 2 reports 2.
            return new AccountUserTypePagedResults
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
