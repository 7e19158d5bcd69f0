/*
 * Exposes account types over HTTP through ServiceStack. Each request DTO binds a route to an ID or
 * key, and each Any handler passes it to Workflows.AccountTypes and returns the result, casting
 * single types to TypeModel. The two search handlers differ only in the asListing flag they pass
 * to GetPagedResults, which wraps the workflow's page and counts in AccountTypePagedResults. Every
 * route declared here requires an authenticated caller.
 */
using System.Linq;

using MileTro.Interfaces.Models;
using MileTro.Models;

using ServiceStack;

namespace MileTro.Framework.Accounts
{
    #region Request DTO's

    [AuthenticateAttribute]
    [Route("/Accounts/AccountType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific account type from the system [Soft-Delete]")]
	public class DeactivateAccountType : ImplementsID, IReturn<bool> { }

    /// <summary>
    /// The trailing /Key segment keeps this route apart from the ID route, whose pattern would
    /// otherwise match the same paths. For example, POST
    /// /Accounts/AccountType/retail/Deactivate/Key binds Key to retail.
    /// </summary>
    [AuthenticateAttribute]
    [Route("/Accounts/AccountType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific account type from the system [Soft-Delete]")]
	public class DeactivateAccountTypeByKey : ImplementsKey, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific account type from the system [Restore from Soft-Delete]")]
	public class ReactivateAccountType : ImplementsID, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific account type from the system [Restore from Soft-Delete]")]
	public class ReactivateAccountTypeByKey : ImplementsKey, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountType/{ID}/Delete", "POST", Summary = "Removes a specific account type from the system [Hard-Delete]")]
	public class DeleteAccountType : ImplementsID, IReturn<bool> { }

    [AuthenticateAttribute]
    [Route("/Accounts/AccountType/{Key}/Delete/Key", "POST", Summary = "Removed a specific account type from the system [Hard-Delete]")]
	public class DeleteAccountTypeByKey : ImplementsKey, IReturn<bool> { }

    #endregion Request DTO's

	public class AccountTypePagedResults : PagedResults<TypeModel> { }

	/// <summary>
	/// ServiceStack picks the Any overload by the request DTO's type. Any accepts every HTTP verb,
	/// while the Route attributes above limit the deactivate, reactivate and delete requests to
	/// POST.
	/// </summary>
	public class AccountTypeService : MileTroServiceBase
    {
        #region GET's

        public AccountTypePagedResults Any(GetAccountTypes request) { return this.GetPagedResults(request, false); }

        public AccountTypePagedResults Any(GetAccountTypesAsListing request) { return this.GetPagedResults(request, true); }

        /// <summary>
        /// The workflow's result is cast to TypeModel, which throws InvalidCastException for
        /// another implementing class; null passes through as null.
        /// </summary>
        public TypeModel Any(GetAccountType request) { return (TypeModel)Workflows.AccountTypes.Get(request.ID); }

        public TypeModel Any(GetAccountTypeByKey request) { return (TypeModel)Workflows.AccountTypes.Get(request.Key); }

        public int? Any(CheckAccountTypeExistsByKey request) { return Workflows.AccountTypes.CheckExistsByKey(request.Key); }

        #endregion GET's

        #region POST's

        public TypeModel Any(CreateAccountType request) { return (TypeModel)Workflows.AccountTypes.Create(request); }

        public TypeModel Any(UpdateAccountType request) { return (TypeModel)Workflows.AccountTypes.Update(request); }

        public bool Any(DeactivateAccountType request) { return Workflows.AccountTypes.Deactivate(request.ID); }

        public bool Any(DeactivateAccountTypeByKey request) { return Workflows.AccountTypes.Deactivate(request.Key); }

        public bool Any(ReactivateAccountType request) { return Workflows.AccountTypes.Reactivate(request.ID); }

        public bool Any(ReactivateAccountTypeByKey request) { return Workflows.AccountTypes.Reactivate(request.Key); }

        public bool Any(DeleteAccountType request) { return Workflows.AccountTypes.Delete(request.ID); }

        public bool Any(DeleteAccountTypeByKey request) { return Workflows.AccountTypes.Delete(request.Key); }

        #endregion POST's

        #region Common Search

		/// <summary>
		/// Takes a TypeSearchModel, so both search requests must derive from it to compile.
		/// </summary>
		private AccountTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
            // Search fills totalPages and totalCount through out parameters. ToList runs the cast
            // once, so a non-TypeModel element throws here, and Count below is taken from the
            // materialized list.
            var results =
                    Workflows
                        .AccountTypes
                        .Search(request, asListing, out int totalPages, out int totalCount)
                        .Cast<TypeModel>()
						.ToList();
            // CurrentPage echoes the requested StartIndex, or 1 when Paging is null. CurrentCount
            // is the number of results on this page, and TotalCount is the workflow's count.
            return new AccountTypePagedResults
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
