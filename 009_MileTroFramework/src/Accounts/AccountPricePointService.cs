namespace MileTro.Framework.Accounts
{
	using System;
	using System.Diagnostics.Contracts;
	using Interfaces.Models;
	using MileTro.Models;
	using ServiceStack;

	/// <summary>
	/// The service interface for the API.
	/// </summary>
	public class AccountPricePointService : MileTroServiceBase
	{
		#region SELECT BLOCKS
        /// <summary>
        /// Retrieves a paged result set of results in the datastore.
        /// </summary>
		public AccountPricePointPagedResults Any(GetAccountPricePoints request)
		{
			return GetPagedResults(request, false);
		}

        /// <summary>
        /// Retrieves a paged result set of results in the datastore, represented as a drop down or select box option list.
        /// </summary>
        public AccountPricePointPagedResults Any(GetAccountPricePointsAsListing request)
        {
            Contract.Requires<ArgumentNullException>(request != null);
            var pagedResults = GetPagedResults(request, true);
            return pagedResults;
        }

        /// <summary>
        /// Retrieves a single AccountPricePoint in the datastore by Auto-Increment ID.
        /// </summary>
        public AccountPricePointModel Any(GetAccountPricePoint request)
        {
            Contract.Requires<ArgumentNullException>(request != null);
            return (AccountPricePointModel)Workflows.AccountPricePoints.Get(request.ID);
        }

        /// <summary>
        /// Retrieves a single AccountPricePoint in the datastore by Key.
        /// </summary>
        public AccountPricePointModel Any(GetAccountPricePointByKey request)
        {
            Contract.Requires<ArgumentNullException>(request != null);
            if (String.IsNullOrEmpty(request.AccountKey))
            {
                request.AccountKey = CurrentAccount?.CustomKey;
            }
            return (AccountPricePointModel)Workflows.AccountPricePoints.Get(request.AccountKey, request.PricePointKey);
        }
        #endregion


        #region INSERT BLOCKS
        /// <summary>
        /// Inserts the newly added result in the datastore.
        /// </summary>
        public AccountPricePointModel Any(CreateAccountPricePoint request)
        {
            Contract.Requires<ArgumentNullException>(request != null);
            var r = (AccountPricePointModel)Workflows.AccountPricePoints.Create(request);
            return r;
        }
        #endregion


        #region UPDATE BLOCKS
        /// <summary>
        /// Updates an effixting result in the datastore.
        /// </summary>
        public AccountPricePointModel Any(UpdateAccountPricePoint request)
        {
            Contract.Requires<ArgumentNullException>(request != null);
            var r = (AccountPricePointModel)Workflows.AccountPricePoints.Update(request);
            return r;
        }
        #endregion


        #region DEACTIVATE BLOCKS
        /// <summary>
        /// Deactivates a result in the datastore.
        /// </summary>
        public bool Any(DeactivateAccountPricePoint request)
        {
            Contract.Requires<ArgumentNullException>(request != null);
            var status = Workflows.AccountPricePoints.Deactivate(request.ID);
            return status;
        }
        #endregion
    }
}
