/*
 * Declares the district read routes, for the full search, the listing search and the Connect
 * search, plus a by-ID lookup. The search types inherit DistrictSearchModel, so their query-string
 * fields supply the filters and paging.
 */
#region using

using System.Collections.Generic;
using MileTro.Models;
using ServiceStack;

#endregion

namespace MileTro.Framework.Geography
{
    #region District

    [Route("/Districts", "GET", Summary = "Use to get districts")]
    public class GetDistricts : DistrictSearchModel, IReturn<DistrictPagedResults>
    {
    }

    [Route("/Districts/Listing", "GET", Summary = "Use to get districts")]
    public class GetDistrictsAsListing : DistrictSearchModel, IReturn<DistrictPagedResults>
    {
    }

    /// <summary>
    /// Authentication is required through the named provider given in the attribute. The response
    /// is a plain list, with no paging wrapper.
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Districts/Connect", "GET", Summary = "Use to get districts")]
    public class GetDistrictsForConnect : DistrictSearchModel, IReturn<List<DistrictModel>>
    {
    }

    /// <summary>
    /// ImplementsID supplies the ID property that the {ID} route segment binds to.
    /// </summary>
    [Route("/District/{ID}", "GET", Summary = "Use to get a specific district")]
    public class GetDistrict : ImplementsID, IReturn<DistrictModel>
    {
    }

    #endregion
}
