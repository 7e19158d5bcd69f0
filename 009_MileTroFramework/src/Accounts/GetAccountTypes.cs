namespace MileTro.Framework.Accounts
{
	using System.Collections.Generic;
	using ServiceStack;
	using MileTro.Models;

	#region "SELECT BLOCKS"
	/// <summary>
	/// The service contract to get paged results.
	/// </summary>
	[Route("/Accounts/AccountTypes/", "GET", Summary = "Use to get a list of account types")]
	public class GetAccountTypes : TypeSearchModel, IReturn<AccountTypePagedResults>
	{
	}

    /// <summary>
    /// The service contract to get a data listing.
    /// </summary>
    [Route("/Accounts/AccountTypes/Listing", "GET", Summary = "Use to get a list of account types as a listing only (for dropdowns)")]
    public class GetAccountTypesAsListing : TypeSearchModel, IReturn<AccountTypePagedResults>
    {
    }

    /// <summary>
    /// The service contract to get all data without paging.
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Accounts/AccountTypes/ForConnect", "POST", Summary = "Get All Accounts")]
    public class GetAccountTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
    {
    }

    /// <summary>
    /// The service contract to get a single data result.
    /// </summary>
    [Route("/Accounts/AccountType/{ID}", "GET", Summary = "Use to get a specific account type")]
	public class GetAccountType : ImplementsID, IReturn<TypeModel> { }

    /// <summary>
    /// The service contract to get a single data result by key.
    /// </summary>
    [Route("/Accounts/AccountType/{Key}/Key", "GET", Summary = "Use to get a specific account type by the custom key")]
    public class GetAccountTypeByKey : ImplementsKey, IReturn<TypeModel> { }

    /// <summary>
    /// The service contract to validate the existance of a key.
    /// </summary>
    [Route("/Accounts/AccountType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckAccountTypeExistsByKey : ImplementsKey, IReturn<int?> { }
    #endregion


    #region "INSERT BLOCKS"
    /// <summary>
    /// The service contract to insert a new result.
    /// </summary>
    [Authenticate]
    [Route("/Accounts/AccountType/Create", "POST", Summary = "Use to create a new account type")]
	public class CreateAccountType : TypeModel, IReturn<TypeModel> { }
	#endregion


	#region "UPDATE BLOCKS"
	/// <summary>
	/// The service contract to update an existing result.
	/// </summary>
	[Authenticate]
	[Route("/Accounts/AccountType/{ID}", "POST", Summary = "Use to create a new account type")]
	public class UpdateAccountType : TypeModel, IReturn<TypeModel> { }
	#endregion
}
