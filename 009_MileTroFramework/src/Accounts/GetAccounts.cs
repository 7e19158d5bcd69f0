namespace MileTro.Framework.Accounts
{
	using System.Collections.Generic;
	using ServiceStack;
	using MileTro.Models;

	#region "SELECT BLOCKS"
	/// <summary>
	/// The service contract to get paged results.
	/// </summary>
	[Route("/Accounts", "GET", Summary = "Use to get a list of accounts")]
	public class GetAccounts : AccountSearchModel, IReturn<AccountPagedResults>
	{
	}

	/// <summary>
	/// The service contract to get a data listing.
	/// </summary>
	[Route("/Accounts/Listing", "GET", Summary = "Use to get a list of accounts as a listing only (for dropdowns)")]
	public class GetAccountsAsListing : AccountSearchModel, IReturn<AccountPagedResults>
	{
	}

	/// <summary>
	/// The service contract to get all data without paging.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Accounts/Connect", "POST", Summary = "Get All Accounts")]
	public class GetAccountsForConnect : AccountSearchModel, IReturn<List<AccountModel>>
	{
	}

	/// <summary>
	/// The service contract to get a single data result.
	/// </summary>
	[Route("/Account/{ID}", "GET", Summary = "Use to get a specific account")]
	public class GetAccount : ImplementsID, IReturn<AccountModel> { }

    /// <summary>
    /// The service contract to get a single data result by key.
    /// </summary>
    [Route("/Account/{Key}/Key", "GET", Summary = "Use to get a specific account by the custom key")]
    public class GetAccountByKey : ImplementsKey, IReturn<AccountModel> { }

    /// <summary>
    /// The service contract to validate the existance of a key.
    /// </summary>
    [Route("/Account/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckAccountExistsByKey : ImplementsKey, IReturn<int?> { }

    /// <summary>
    /// The service contract to get the ID of an account by an attribute value.
    /// </summary>
    [Route("/Account/GetIDByAttributeValue", "POST", Summary = "Use to get a specific account")]
    public class GetAccountIDByAttributeValue : IReturn<int?>
    {
        [ApiMember(Name = "AttributeName", IsRequired = true, ParameterType = "body", DataType = "string")]
        public string AttributeName { get; set; }

        [ApiMember(Name = "AttributeValue", IsRequired = true, ParameterType = "body", DataType = "string")]
        public string AttributeValue { get; set; }
    }
    #endregion
}
