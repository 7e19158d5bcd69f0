/*
 * Declares the request types for the current-user endpoints, mapping routes and verbs to the
 * handlers in CurrentUserService and the sales service classes. The sales history requests inherit
 * their search models, so filter and paging fields come from the client, but the handlers always
 * replace UserExternalID. Each history has a full form and a listing form with different routes;
 * the handler tells them apart only through the asListing flag. The sales history routes use POST,
 * which carries the search model in the request body.
 */
#region using

using MileTro.Models;
using ServiceStack;

#endregion

namespace MileTro.Framework.CurrentUser
{
    /// <summary>
    /// This type carries no Authenticate attribute, but its handler throws
    /// UnauthorizedAccessException when CurrentUser is null.
    /// </summary>
    [Route("/CurrentUser/PatientCases/", "GET", Summary = "Use to get history of patient case")]
    public class GetCurrentUserPatientCases : PatientCaseSearchModel, IReturn<PatientCasePagedResults>
    {
    }
    /// <summary>
    /// Authenticate makes the framework reject unauthenticated callers before the handler runs, and
    /// the handler then fills UserExternalID from the session.
    /// </summary>
    [Authenticate]
    [Route("/CurrentUser/SalesOrders/", "POST", Summary = "Use to get history of sales orders")]
    public class GetCurrentUserSalesOrders : SalesOrderSearchModel, IReturn<SalesOrderPagedResults>
    {
    }

    [Authenticate]
    [Route("/CurrentUser/SalesOrders/Listing", "POST", Summary = "Use to get history of sales orders")]
    public class GetCurrentUserSalesOrdersAsListing : SalesOrderSearchModel, IReturn<SalesOrderPagedResults>
    {
    }

    [Authenticate]
    [Route("/CurrentUser/SalesQuotes/", "POST", Summary = "Use to get history of quotes")]
    public class GetCurrentUserSalesQuotes : SalesQuoteSearchModel, IReturn<SalesQuotePagedResults>
    {
    }

    [Authenticate]
    [Route("/CurrentUser/SalesQuotes/Listing", "POST", Summary = "Use to get history of quotes")]
    public class GetCurrentUserSalesQuotesAsListing : SalesQuoteSearchModel, IReturn<SalesQuotePagedResults>
    {
    }

    [Authenticate]
    [Route("/CurrentUser/SalesInvoices/", "POST", Summary = "Use to get history of invoices")]
    public class GetCurrentUserSalesInvoices : SalesInvoiceSearchModel, IReturn<SalesInvoicePagedResults>
    {
    }

    [Authenticate]
    [Route("/CurrentUser/SalesInvoices/Listing", "POST", Summary = "Use to get history of invoices")]
    public class GetCurrentUserSalesInvoicesAsListing : SalesInvoiceSearchModel, IReturn<SalesInvoicePagedResults>
    {
    }

    /// <summary>
    /// The handler returns null when no user is signed in, instead of an authentication error.
    /// </summary>
    [Route("/CurrentUser/", "Get", Summary = "Use to get the current user's details")]
    public class GetCurrentUser : IReturn<UserModel>
    {
    }

    [Route("/CurrentUser/Mobile", "Get", Summary = "Use to get the current user's details")]
    public class GetCurrentUserMobile : IReturn<UserMobileModel>
    {
    }

    /// <summary>
    /// The handler returns a UserModel holding only the user name, not a bare string.
    /// </summary>
    [Route("/CurrentUser/Username", "Get", Summary = "Use to get the current user's username")]
    public class GetCurrentUserName : IReturn<string>
    {
    }

    [Route("/CurrentUser/RecentAddresses", "GET", Summary = "Use to get the currently logged in user recently used addresses")]
    public class GetCurrentUserRecentAddresses : IReturn<RecentlyUsedAddressModel>
    {
    }

    /// <summary>
    /// Inherits every UserModel field, so the body is a full user model. The handler replaces its
    /// ID with the signed-in user's ID, and the same path also serves the GET for the current
    /// user's details.
    /// </summary>
    [Route("/CurrentUser/", "POST", Summary = "Use to update the current user's details")]
    public class UpdateCurrentUser : UserModel, IReturn<UserModel>
    {
    }

}
