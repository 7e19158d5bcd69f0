/*
 * Declares ServiceStack request types for querying sales invoice statuses; each inherits the
 * StatusSearchModel search criteria, while its route and IReturn type set the URL and response
 * shape.
 */
namespace MileTro.Framework.Invoicing
{
    using System.Collections.Generic;
    using MileTro.Core;
    using MileTro.Interfaces.Models;
    using MileTro.Models;
    using ServiceStack;

    [Route( "/Invoicing/SalesInvoiceStatuses/", "GET", Summary = "Use to get a list of sales invoice statuses" )]
    public class GetSalesInvoiceStatuses : StatusSearchModel, IReturn<SalesInvoiceStatusPagedResults>
    {
    }

    [Route( "/Invoicing/SalesInvoiceStatuses/Listing", "GET", Summary = "Use to get a list of sales invoice statuses as a listing only (for dropdowns)" )]
    public class GetSalesInvoiceStatusesAsListing : StatusSearchModel, IReturn<SalesInvoiceStatusPagedResults>
    {
    }
    /// <summary>
    /// Unlike the two GET routes above, this one uses POST, requires authentication through the
    /// named provider, and answers with a plain list instead of paged results.
    /// </summary>
    [Authenticate( "DalrafenConnectCredentialsAuthProvider" )]
    [Route( "/Invoicing/SalesInvoiceStatuses/ForConnect", "POST", Summary = "Get All Accounts" )]
    public class GetSalesInvoiceStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>>
    {
    }
}
