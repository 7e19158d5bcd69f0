/*
 * Serves purchase orders, purchase order checkout, FreeOnBoard records and the AccountsReceivable
 * and AccountsPayable searches over ServiceStack. Request DTOs define the routes, and
 * PurchaseOrderService takes them in its Any handlers. Handlers pass the request, or its ID or
 * Key, to the matching Workflows member and cast the result to the declared model type. Only the
 * create handler changes the request first, filling in a billing contact from the current user.
 * The lookup handlers build an empty search model themselves, so callers cannot filter those
 * results, and they discard the paging out values.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Purchasing
{
  #region Purchase Order Service Models

  [Authenticate]
  [Route("/PurchaseOrder/{ID}", "GET", Summary = "Use to get a specific purchase order")]
  public class GetPurchaseOrder : ImplementsID, IReturn<PurchaseOrderModel> { }

  [Authenticate]
  [Route("/PurchaseOrder/{Key}/Key", "GET", Summary = "Use to get a specific purchase order")]
  public class GetPurchaseOrderByKey : ImplementsKey, IReturn<PurchaseOrderModel> { }

  /// <summary>
  /// POST carries the PurchaseOrderSearchModel filters in the request body; the handler asks for
  /// the paged form with asListing false.
  /// </summary>
  [Authenticate]
  [Route("/PurchaseOrder/PurchaseOrders/", "POST", Summary = "Use to get purchase orders")]
  public class GetPurchaseOrders : PurchaseOrderSearchModel, IReturn<PurchaseOrderPagedResults> { }

  /// <summary>
  /// Uses the default [Authenticate], not a named provider like the ForConnect status routes.
  /// </summary>
  [Authenticate]
  [Route("/PurchaseOrder/PurchaseOrders/ForConnect", "POST", Summary = "Use to get purchase orders")]
  public class GetPurchaseOrdersForConnect : PurchaseOrderSearchModel, IReturn<List<PurchaseOrderModel>> { }

  [Authenticate]
  [Route("/PurchaseOrder/PurchaseOrders/Listing", "POST", Summary = "Use to get purchase orders")]
  public class GetPurchaseOrdersAsListing : PurchaseOrderSearchModel, IReturn<PurchaseOrderPagedResults> { }

  /// <summary>
  /// Through IReturnVoid the call gives no response body; the route ID names the order, and Vendors
  /// is a list of ints passed along with it.
  /// </summary>
  [Authenticate]
  [Route("/PurchaseOrder/Checkout/{ID}", "POST", Summary = "")]
  public class PurchaseOrderCheckout : ImplementsID, IReturnVoid
  {
    /// <summary>
    /// Is null if the request body omits it, and it is passed to the workflow unchanged.
    /// </summary>
    public List<int> Vendors { get; set; }
  }

  [Route("/PurchaseOrder/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
  public class CheckPurchaseOrderExistsByKey : ImplementsKey, IReturn<int?> { }

  /// <summary>
  /// Declares no IReturn, so typed clients get no response type from this DTO.
  /// </summary>
  [Authenticate]
  [Route("/PurchaseOrder/Receiving/", "GET", Summary = "Use to get receiving")]
  public class GetReceiving : ImplementsID { }
  #endregion

  [Authenticate]
  [Route("/PurchaseOrder/{ID}/Deactivate", "POST", Summary = "Use to deactivate a specific purchase order")]
  public class DeactivatePurchaseOrder : ImplementsID, IReturn<bool> { }

  /// <summary>
  /// Shares the /PurchaseOrder/{ID} path with the GET route; POST selects the update, and the whole
  /// PurchaseOrderModel body goes to the workflow.
  /// </summary>
  [Authenticate]
  [Route("/PurchaseOrder/{ID}", "POST", Summary = "Use to update the details of a specific purchase order")]
  public class UpdatePurchaseOrder : PurchaseOrderModel, IReturn<PurchaseOrderModel> { }

  [Authenticate]
  [Route("/PurchaseOrder/FreeOnBoards/", "GET", Summary = "Use to get free on boards")]
  public class GetFreeOnBoards : IReturn<List<FreeOnBoardModel>> { }

  [Authenticate]
  [Route("/Account/Receivable/", "GET", Summary = "Get All Accounts Receivable")]
  public class GetAccountsReceivable : IReturn<List<AccountsReceivableSearchResultModel>> { }

  [Authenticate]
  [Route("/Account/Payable/", "GET", Summary = "Get All Accounts Payable")]
  public class GetAccountsPayable : IReturn<List<AccountsPayableSearchResultModel>> { }

  /// <summary>
  /// This service hosts web service endpoints for processing requests related to orders.  This service is intended to host "pass through" functions to the Workflow service of the same name.
  /// </summary>
  public partial class PurchaseOrderService : MileTroServiceBase
  {
    #region Get

    public PurchaseOrderPagedResults Any(GetPurchaseOrders request)
    {
      return GetPagedResults(request, false);
    }

    public PurchaseOrderPagedResults Any(GetPurchaseOrdersAsListing request)
    {
      return GetPagedResults(request, true);
    }

    public List<PurchaseOrderModel> Any(GetPurchaseOrdersForConnect request)
    {
      int currentPage;
      int totalPages;
      // Search requires the two out values, but they are never read afterwards, so callers get
      // only the rows, with no paging figures.
      return Workflows.PurchaseOrders.Search(request, false, out currentPage, out totalPages).Cast<PurchaseOrderModel>().ToList();
    }

    /// <summary>
    /// A null from the workflow comes back as null; a result of another type throws
    /// InvalidCastException.
    /// </summary>
    public PurchaseOrderModel Any(GetPurchaseOrder request)
    {
      return (PurchaseOrderModel)Workflows.PurchaseOrders.Get(request.ID);
    }

    public PurchaseOrderModel Any(GetPurchaseOrderByKey request)
    {
      return (PurchaseOrderModel)Workflows.PurchaseOrders.Get(request.Key);
    }

    public int? Any(CheckPurchaseOrderExistsByKey request)
    {
      return Workflows.PurchaseOrders.CheckExistsByKey(request.Key);
    }

    #endregion

    /// <summary>
    /// The default is set before Create, so the workflow receives it. For example, a request with a
    /// null BillingContactID from a user whose ContactID is 42 is created with 42, while a supplied
    /// 17 stays 17.
    /// </summary>
    public PurchaseOrderModel Any(CreatePurchaseOrder request)
    {
      // Make sure that we have a billing contact populated on the purchaseOrder
      if (request.BillingContactID == null)
      {
        request.BillingContactID = CurrentUser.ContactID;
      }

      return (PurchaseOrderModel)Workflows.PurchaseOrders.Create(request);
    }

    public PurchaseOrderModel Any(UpdatePurchaseOrder request)
    {
      return (PurchaseOrderModel)Workflows.PurchaseOrders.Update(request);
    }

    public bool Any(DeactivatePurchaseOrder request)
    {
      return Workflows.PurchaseOrders.Deactivate(request.ID);
    }

    public List<AccountsReceivableSearchResultModel> Any(GetAccountsReceivable request)
    {
      int currentPage;
      int totalPages;
      // Searches with a freshly built, empty AccountsReceivableSearchModel and its defaults; the
      // ?. turns a null search result into a null list instead of an exception.
      return Workflows.AccountsReceivable.Search(new AccountsReceivableSearchModel(), out currentPage, out totalPages)?.Cast<AccountsReceivableSearchResultModel>().ToList();
    }

    public List<AccountsPayableSearchResultModel> Any(GetAccountsPayable request)
    {
      int currentPage;
      int totalPages;
      // Follows the same pattern as the receivables handler, using an empty
      // AccountsPayableSearchModel.
      return Workflows.AccountsPayable.Search(new AccountsPayableSearchModel(), out currentPage, out totalPages)?.Cast<AccountsPayableSearchResultModel>().ToList();
    }

    public List<FreeOnBoardModel> Any(GetFreeOnBoards request)
    {
      int currentPage;
      int totalPages;
      // This search has no ?. guard: if Search returns null, Cast throws ArgumentNullException.
      return Workflows.FreeOnBoards.Search(new FreeOnBoardSearchModel(), false, out currentPage, out totalPages).Cast<FreeOnBoardModel>().ToList();
    }

    public void Any(PurchaseOrderCheckout request)
    {
      // The ID comes from the route, and Vendors is forwarded without any checks.
      Workflows.PurchaseOrders.Checkout(request.ID, request.Vendors);
    }
  }
}
