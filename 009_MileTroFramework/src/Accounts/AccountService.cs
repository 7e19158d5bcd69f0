using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Accounts
{
	#region Requests

	#region Get Accounts

	/// <summary>
	/// Use POST rather than GET to get a list of accounts - POST allows for a body when GET does not
	/// </summary>
	[Authenticate]
	[Route("/Accounts/", "POST", Summary = "Get All Accounts")]
	public class GetAccounts : AccountSearchModel, IReturn<AccountPagedResults>
	{ }
	#endregion

	#region Get Accounts As Listing

	/// <summary>
	/// Use POST rather than GET to get a list of accounts - POST allows for a body when GET does not
	/// </summary>
	[Route("/Accounts/Listing", "POST", Summary = "Get All Accounts as a listing for a dropdown")]
	public class GetAccountsAsListing : AccountSearchModel, IReturn<AccountPagedResults>
	{ }
	#endregion
	#endregion Requests
}
