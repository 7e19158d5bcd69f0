namespace MileTro.Framework.Accounts
{
	using System.Collections.Generic;
using System.Linq;
using Interfaces.Models;
    using MileTro.Models;
    using ServiceStack;

	/// <summary>
	/// The service interface for the API.
	/// </summary>
	public class AccountService : MileTroServiceBase
	{
		#region SELECT BLOCKS
        /// <summary>
        /// Retrieves a paged result set of results in the datastore.
        /// </summary>
		public AccountPagedResults Any(GetAccounts request)
		{
			return GetPagedResults(request, false);
		}

        /// <summary>
        /// Retrieves a paged result set of results in the datastore, represented as a drop down or select box option list.
        /// </summary>
        public AccountPagedResults Any(GetAccountsAsListing request)
        {
            return GetPagedResults(request, true);
        }

        /// <summary>
        /// Retrieves a non-paged result set of results in the datastore, represented as a drop down or select box option list.
        /// </summary>
        public List<AccountModel> Any(GetAccountsForConnect request)
        {
            int totalPages;
            int totalCount;

            return Workflows.Accounts.Search(request, true, out totalPages, out totalCount).Cast<AccountModel>().ToList();
        }

        /// <summary>
        /// Retrieves a single Account in the datastore by Auto-Increment ID.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public AccountModel Any(GetAccount request)
        {
            return (AccountModel)Workflows.Accounts.Get(request.ID);
        }

        /// <summary>
        /// Retrieves a single Account in the datastore by string Key.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public AccountModel Any(GetAccountByKey request)
        {
            return (AccountModel)Workflows.Accounts.Get(request.Key);
        }

        /// <summary>
        /// Tells the system to check if a key is in use, and return that ID if it is.
        /// </summary>
        /// <param name="request">The request include the CODE to retrive.</param>
        public int? Any(CheckAccountExistsByKey request)
        {
            return Workflows.Accounts.CheckExistsByKey(request.Key);
        }
        #endregion


        #region INSERT BLOCKS
        /// <summary>
        /// Inserts the newly added result in the datastore.
        /// </summary>
        /// <param name="request">The request to insert datafrom.</param>
        public AccountModel Any(CreateAccount request)
        {
            return (AccountModel)Workflows.Accounts.Create(request);
        }
        #endregion


        #region UPDATE BLOCKS
        /// <summary>
        /// Updates an effixting result in the datastore.
        /// </summary>
        /// <param name="request">The request to update datafrom.</param>
        public AccountModel Any(UpdateAccount request)
        {
            return (AccountModel)Workflows.Accounts.Update(request);
        }
        #endregion


        #region DEACTIVATE BLOCKS
        /// <summary>
        /// Deactivates a result in the datastore.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public bool Any(DeactivateAccount request)
        {
            return Workflows.Accounts.Deactivate(request.ID);
        }

        /// <summary>
        /// Deactivates a result in the datastore by Key.
        /// </summary>
        /// <param name="request">The request include the ID to retrive.</param>
        public bool Any(DeactivateAccountByKey request)
        {
            return Workflows.Accounts.Deactivate(request.Key);
        }
        #endregion


        #region REACTIVATE BLOCKS
        /// <summary>
        /// Reactivates a result in the datastore.
        /// </summary>
        /// <param name="request">The request include the ID to reactivate.</param>
        public bool Any(ReactivateAccount request)
        {
            return Workflows.Accounts.Reactivate(request.ID);
        }
        /// <summary>
        /// Reactivates a result in the datastore by Key.
        /// </summary>
        /// <param name="request">The request include the ID to reactivate.</param>
        public bool Any(ReactivateAccountByKey request)
        {
            return Workflows.Accounts.Reactivate(request.Key);
        }
        #endregion


        #region DELETE BLOCKS
        /// <summary>
        /// Deletes the result from the datastore.
        /// </summary>
        /// <param name="request">The request include the ID to delete.</param>
        public bool Any(DeleteAccount request)
        {
            return Workflows.Accounts.Delete(request.ID);
        }

        /// <summary>
        /// Deletes the result from the datastore by key.
        /// </summary>
        /// <param name="request">The request include the ID to delete.</param>
        public bool Any(DeleteAccountByKey request)
        {
            return Workflows.Accounts.Delete(request.Key);
        }
        #endregion

        #region ADDITIONAL AREAS

        /// <summary>
        /// Retrieves an account ID based on the specified attribute and the value.
        /// Useful for things like UniqueID, etc.
        /// </summary>
        /// <param name="request">The request include the AttributeName and AttributeValue to search by</param>
        public int? Any(GetAccountIDByAttributeValue request)
        {
            return Workflows.Accounts.GetAccountIDByAttributeValue(request.AttributeName, request.AttributeValue);
        }

        /// <summary>
        /// Tells the system to sync an account based on the Account Key
        /// </summary>
        /// <param name="request">The request include the Key to use</param>
        public bool Any(SyncAccountByKey request)
        {
            return Workflows.Accounts.SynchronizeFromThirdParty(request.Key);
        }
        #endregion
    }
}
