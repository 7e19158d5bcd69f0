namespace MileTro.Framework.Accounts
{
using System.Linq;
using Interfaces.Models;
    using MileTro.Models;
    using ServiceStack;

    public class AccountStatusPagedResults : PagedResults<StatusModel>
    {
    }

    /// <summary>
    /// The service interface for the API.
    /// </summary>
    public class AccountStatusService : MileTroServiceBase
	{
        #region GET PAGED RESULTS
        private AccountStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
        {
            var r = new AccountStatusPagedResults();
            int totalPages;
            int totalCount;

            r.Results = Workflows.AccountStatuses.Search(request, asListing, out totalPages, out totalCount).Cast<StatusModel>().ToList();
            r.CurrentCount = r.Results.Count();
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
		public AccountStatusPagedResults Any(GetAccountStatuses request)
		{
			return GetPagedResults(request, false);
		}

        /// <summary>
        /// Retrieves a paged result set of results in the datastore, represented as a drop down or select box option list.
        /// </summary>
        public AccountStatusPagedResults Any(GetAccountStatusesAsListing request)
        {
            return GetPagedResults(request, true);
        }

        /// <summary>
        /// Retrieves a single AccountStatus in the datastore by Auto-Increment ID.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public StatusModel Any(GetAccountStatus request)
        {
            return (StatusModel)Workflows.AccountStatuses.Get(request.ID);
        }

        /// <summary>
        /// Retrieves a single AccountStatus in the datastore by string Key.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public StatusModel Any(GetAccountStatusByKey request)
        {
            return (StatusModel)Workflows.AccountStatuses.Get(request.Key);
        }

        /// <summary>
        /// Tells the system to check if a key is in use, and return that ID if it is.
        /// </summary>
        /// <param name="request">The request include the CODE to retrive.</param>
        public int? Any(CheckAccountStatusExistsByKey request)
        {
            return Workflows.AccountStatuses.CheckExistsByKey(request.Key);
        }
        #endregion


        #region INSERT BLOCKS
        /// <summary>
        /// Inserts the newly added result in the datastore.
        /// </summary>
        /// <param name="request">The request to insert datafrom.</param>
        public StatusModel Any(CreateAccountStatus request)
        {
            return (StatusModel)Workflows.AccountStatuses.Create(request);
        }
        #endregion


        #region UPDATE BLOCKS
        /// <summary>
        /// Updates an effixting result in the datastore.
        /// </summary>
        /// <param name="request">The request to update datafrom.</param>
        public StatusModel Any(UpdateAccountStatus request)
        {
            return (StatusModel)Workflows.AccountStatuses.Update(request);
        }
        #endregion


        #region DEACTIVATE BLOCKS
        /// <summary>
        /// Deactivates a result in the datastore.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public bool Any(DeactivateAccountStatus request)
        {
            return Workflows.AccountStatuses.Deactivate(request.ID);
        }

        /// <summary>
        /// Deactivates a result in the datastore by Key.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public bool Any(DeactivateAccountStatusByKey request)
        {
            return Workflows.AccountStatuses.Deactivate(request.Key);
        }
        #endregion


        #region REACTIVATE BLOCKS
        /// <summary>
        /// Reactivates a result in the datastore.
        /// </summary>
        /// <param name="request">The request include the ID to reactivate.</param>
        public bool Any(ReactivateAccountStatus request)
        {
            return Workflows.AccountStatuses.Reactivate(request.ID);
        }
        /// <summary>
        /// Reactivates a result in the datastore by Key.
        /// </summary>
        /// <param name="request">The request include the ID to reactivate.</param>
        public bool Any(ReactivateAccountStatusByKey request)
        {
            return Workflows.AccountStatuses.Reactivate(request.Key);
        }
        #endregion


        #region DELETE BLOCKS
        /// <summary>
        /// Deletes the result from the datastore.
        /// </summary>
        /// <param name="request">The request include the ID to delete.</param>
        public bool Any(DeleteAccountStatus request)
        {
            return Workflows.AccountStatuses.Delete(request.ID);
        }

        /// <summary>
        /// Deletes the result from the datastore by key.
        /// </summary>
        /// <param name="request">The request include the ID to delete.</param>
        public bool Any(DeleteAccountStatusByKey request)
        {
            return Workflows.AccountStatuses.Delete(request.Key);
        }
        #endregion
    }
}
