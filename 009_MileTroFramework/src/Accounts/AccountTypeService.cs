namespace MileTro.Framework.Accounts
{
using System.Linq;
using Interfaces.Models;
    using MileTro.Models;
    using ServiceStack;

    public class AccountTypePagedResults : PagedResults<TypeModel>
    {
    }

    /// <summary>
    /// The service interface for the API.
    /// </summary>
    public class AccountTypeService : MileTroServiceBase
	{
        #region GET PAGED RESULTS
        private AccountTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
        {
            var r = new AccountTypePagedResults();
            int totalPages;
            int totalCount;

            r.Results = Workflows.AccountTypes.Search(request, asListing, out totalPages, out totalCount).Cast<TypeModel>().ToList();
            r.CurrentCount = r.Results.Count;
            r.CurrentPage = request.Paging?.StartIndex ?? 1;
            r.TotalPages = totalPages;
            r.TotalCount = totalCount;

            return r;
        }
        #endregion


        #region SELECT BLOCKS
        /// <summary>
        /// Retrieves a paged result set of results in the datastore.
        /// </summary>
		public AccountTypePagedResults Any(GetAccountTypes request)
		{
			return GetPagedResults(request, false);
		}

        /// <summary>
        /// Retrieves a paged result set of results in the datastore, represented as a drop down or select box option list.
        /// </summary>
        public AccountTypePagedResults Any(GetAccountTypesAsListing request)
        {
            return GetPagedResults(request, true);
        }

        /// <summary>
        /// Retrieves a single AccountType in the datastore by Auto-Increment ID.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public TypeModel Any(GetAccountType request)
        {
            return (TypeModel)Workflows.AccountTypes.Get(request.ID);
        }

        /// <summary>
        /// Retrieves a single AccountType in the datastore by string Key.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public TypeModel Any(GetAccountTypeByKey request)
        {
            return (TypeModel)Workflows.AccountTypes.Get(request.Key);
        }

        /// <summary>
        /// Tells the system to check if a key is in use, and return that ID if it is.
        /// </summary>
        /// <param name="request">The request include the CODE to retrive.</param>
        public int? Any(CheckAccountTypeExistsByKey request)
        {
            return Workflows.AccountTypes.CheckExistsByKey(request.Key);
        }
        #endregion


        #region INSERT BLOCKS
        /// <summary>
        /// Inserts the newly added result in the datastore.
        /// </summary>
        /// <param name="request">The request to insert datafrom.</param>
        public TypeModel Any(CreateAccountType request)
        {
            return (TypeModel)Workflows.AccountTypes.Create(request);
        }
        #endregion


        #region UPDATE BLOCKS
        /// <summary>
        /// Updates an effixting result in the datastore.
        /// </summary>
        /// <param name="request">The request to update datafrom.</param>
        public TypeModel Any(UpdateAccountType request)
        {
            return (TypeModel)Workflows.AccountTypes.Update(request);
        }
        #endregion
    }
}
