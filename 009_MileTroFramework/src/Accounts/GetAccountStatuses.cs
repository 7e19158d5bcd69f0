namespace MileTro.Framework.Accounts
{
	using System.Collections.Generic;
	using ServiceStack;
	using MileTro.Models;

	#region "SELECT BLOCKS"
	/// <summary>
	/// The service contract to get paged results.
	/// </summary>
	[Route("/Accounts/AccountStatuses/", "GET", Summary = "Use to get a list of account statuses")]
	public class GetAccountStatuses : StatusSearchModel, IReturn<AccountStatusPagedResults>
	{
	}

    /// <summary>
    /// The service contract to get a data listing.
    /// </summary>
    [Route("/Accounts/AccountStatuses/Listing", "GET", Summary = "Use to get a list of account statuses as a listing only (for dropdowns)")]
    public class GetAccountStatusesAsListing : StatusSearchModel, IReturn<AccountStatusPagedResults>
    {
    }

    /// <summary>
    /// The service contract to get all data without paging.
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Accounts/AccountStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
    public class GetAccountStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>>
    {
    }

    /// <summary>
    /// The service contract to get a single data result.
    /// </summary>
    [Route("/Accounts/AccountStatus/{ID}", "GET", Summary = "Use to get a specific account status")]
	public class GetAccountStatus : ImplementsID, IReturn<StatusModel> { }

    /// <summary>
    /// The service contract to get a single data result by key.
    /// </summary>
    [Route("/Accounts/AccountStatus/{Key}/Key", "GET", Summary = "Use to get a specific account status by the custom key")]
    public class GetAccountStatusByKey : ImplementsKey, IReturn<StatusModel> { }

    /// <summary>
    /// The service contract to validate the existance of a key.
    /// </summary>
    [Route("/Accounts/AccountStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckAccountStatusExistsByKey : ImplementsKey, IReturn<int?> { }
    #endregion


    #region "INSERT BLOCKS"
    /// <summary>
    /// The service contract to insert a new result.
    /// </summary>
    [Authenticate]
    [Route("/Accounts/AccountStatus/Create", "POST", Summary = "Use to create a new account status")]
	public class CreateAccountStatus : StatusModel, IReturn<StatusModel> { }
	#endregion


	#region "UPDATE BLOCKS"
	/// <summary>
	/// The service contract to update an existing result.
	/// </summary>
	[Authenticate]
	[Route("/Accounts/AccountStatus/{ID}", "POST", Summary = "Use to create a new account status")]
	public class UpdateAccountStatus : StatusModel, IReturn<StatusModel> { }
	#endregion


	#region "DEACTIVATE BLOCKS"
	/// <summary>
	/// The service contract to deactivate an existing result.
	/// </summary>
	[Authenticate]
    [Route("/Accounts/AccountStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific account status from the system [Soft-Delete]")]
	public class DeactivateAccountStatus : ImplementsID, IReturn<bool> { }

    /// <summary>
    /// The service contract to deactivate an existing result by key.
    /// </summary>
    [Authenticate]
    [Route("/Accounts/AccountStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific account status from the system [Soft-Delete]")]
    public class DeactivateAccountStatusByKey : ImplementsKey, IReturn<bool> { }
    #endregion


    #region "REACTIVATE BLOCKS"
    /// <summary>
    /// The service contract to reactivate an existing result.
    /// </summary>
    [Authenticate]
	[Route("/Accounts/AccountStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific account status from the system [Restore from Soft-Delete]")]
	public class ReactivateAccountStatus : ImplementsID, IReturn<bool> { }

    /// <summary>
    /// The service contract to reactivate an existing result by key.
    /// </summary>
    [Authenticate]
    [Route("/Accounts/AccountStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific account status from the system [Restore from Soft-Delete]")]
    public class ReactivateAccountStatusByKey : ImplementsKey, IReturn<bool> { }
    #endregion


    #region "DELETE BLOCKS"
    /// <summary>
    /// The service contract to delte an existing result.
    /// </summary>
    [Authenticate]
	[Route("/Accounts/AccountStatus/{ID}/Delete", "POST", Summary = "Removes a specific account status from the system [Hard-Delete]")]
	public class DeleteAccountStatus : ImplementsID, IReturn<bool> { }

    /// <summary>
    /// The service contract to delte an existing result by key.
    /// </summary>
    [Authenticate]
    [Route("/Accounts/AccountStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific account status from the system [Hard-Delete]")]
    public class DeleteAccountStatusByKey : ImplementsKey, IReturn<bool> { }
    #endregion
}
