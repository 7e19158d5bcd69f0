namespace MileTro.Framework.Accounts
{
	using System.Collections.Generic;
	using ServiceStack;
	using MileTro.Models;

	#region "SELECT BLOCKS"
	/// <summary>
	/// The service contract to get paged results.
	/// </summary>
	[Authenticate]
	[Route("/Pricing/AccountPricePoints/", "GET", Summary = "Use to get Account Price Points")]
	public class GetAccountPricePoints : AccountPricePointSearchModel, IReturn<AccountPricePointPagedResults>
	{
	}

    /// <summary>
    /// The service contract to get a data listing.
    /// </summary>
    [Authenticate]
    [Route("/Pricing/AccountPricePointsListing/", "GET", Summary = "Use to get account price points that contain the minimum data for a dropdown or combo box")]
    public class GetAccountPricePointsAsListing : AccountPricePointSearchModel, IReturn<AccountPricePointPagedResults>
    {
    }

    /// <summary>
    /// The service contract to get a single data result.
    /// </summary>
    [Authenticate]
    [Route("/Pricing/AccountPricePoints/{ID}", "GET", Summary = "Use to get a specific Account Price Point")]
	public class GetAccountPricePoint : ImplementsID, IReturn<AccountPricePointModel> { }

    /// <summary>
    /// The service contract to get a single data result by the keys.
    /// </summary>
    [Authenticate]
    [Route("/Pricing/AccountPricePoints/{AccountKey}/{PricePointKey}", "GET", Summary = "Use to get a specific Account Price Point")]
    public class GetAccountPricePointByKey : IReturn<AccountPricePointModel>
    {
        public string AccountKey { get; set; }
        public string PricePointKey { get; set; }
    }
    #endregion


    #region "INSERT BLOCKS"
    /// <summary>
    /// The service contract to insert a new result.
    /// </summary>
    [Authenticate]
    [Route("/Pricing/AccountPricePoints/Create", "POST", Summary = "Use to create Account Price Point")]
	public class CreateAccountPricePoint : AccountPricePointModel, IReturn<AccountPricePointModel> { }
	#endregion


	#region "UPDATE BLOCKS"
	/// <summary>
	/// The service contract to update an existing result.
	/// </summary>
	[Authenticate]
	[Route("/Pricing/AccountPricePoints/{ID}", "POST", Summary = "Use to update Account Price Point")]
	public class UpdateAccountPricePoint : AccountPricePointModel, IReturn<AccountPricePointModel> { }
	#endregion


	#region "DEACTIVATE BLOCKS"
	/// <summary>
	/// The service contract to deactivate an existing result.
	/// </summary>
	[Authenticate]
	[Route("/Pricing/AccountPricePoints/{ID}/Deactivate", "POST", Summary = "Use to deactivate an Account Price Point")]
	public class DeactivateAccountPricePoint : ImplementsID, IReturn<bool> { }
	#endregion
}
