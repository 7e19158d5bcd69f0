/*
 * Exposes purchase order item statuses over HTTP through ServiceStack. Each request DTO below
 * binds a route and verb and declares its response type through IReturn, and
 * PurchaseOrderItemStatusService has an Any handler for the DTOs it serves. Every handler passes
 * its DTO, or the DTO's ID or Key, to Workflows.PurchaseOrderItemStatuses and returns the result,
 * casting it to StatusModel where a model comes back. The two paged list handlers share
 * GetPagedResults and differ only in the asListing flag. The service class declares no fields, so
 * its handlers do not depend on one another or on call order.
 */
using System.Linq;
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;
using MileTro.Interfaces.Models;

namespace MileTro.Framework.Purchasing
{
  #region Purchase Order Item Status Service Models
  /// <summary>
  /// This DTO has no [Authenticate] attribute, and neither do the other read routes in this file,
  /// so it sets no sign-in requirement of its own; every route below that changes data adds one.
  /// </summary>
  [Route("/Purchasing/PurchaseOrderItemStatuses/", "GET", Summary = "Use to get a list of purchase order item statuses")]
  public class GetPurchaseOrderItemStatuses : StatusSearchModel, IReturn<PurchaseOrderItemStatusPagedResults> { }

  /// <summary>
  /// Takes the same StatusSearchModel input and returns the same paged type as the full list. Only
  /// the asListing flag passed by its handler differs, and the workflow decides what that flag
  /// trims.
  /// </summary>
  [Route("/Purchasing/PurchaseOrderItemStatuses/Listing", "GET", Summary = "Use to get a list of purchase order item statuses as a listing only (for dropdowns)")]
  public class GetPurchaseOrderItemStatusesAsListing : StatusSearchModel, IReturn<PurchaseOrderItemStatusPagedResults> { }

  /// <summary>
  /// Requires a session from the named credentials provider rather than any authenticated session,
  /// and its declared response is a bare List&lt;StatusModel&gt;, so no paging figures reach the
  /// caller.
  /// </summary>
  [Authenticate("DalrafenConnectCredentialsAuthProvider")]
  [Route("/Purchasing/PurchaseOrderItemStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
  public class GetPurchaseOrderItemStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>> { }

  [Route("/Purchasing/PurchaseOrderItemStatus/{ID}", "GET", Summary = "Use to get a specific purchase order item status")]
  public class GetPurchaseOrderItemStatus : ImplementsID, IReturn<StatusModel> { }

  /// <summary>
  /// The trailing literal Key segment gives this GET path one more segment than the {ID} route
  /// above, so one URL never matches both.
  /// </summary>
  [Route("/Purchasing/PurchaseOrderItemStatus/{Key}/Key", "GET", Summary = "Use to get a specific purchase order item status by the custom key")]
  public class GetPurchaseOrderItemStatusByKey : ImplementsKey, IReturn<StatusModel> { }

  /// <summary>
  /// This route is read-only even though it uses POST, and like the GET routes it has no
  /// [Authenticate].
  /// </summary>
  [Route("/Purchasing/PurchaseOrderItemStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
  public class CheckPurchaseOrderItemStatusExistsByKey : ImplementsKey, IReturn<int?> { }

  [Authenticate]
  [Route("/Purchasing/PurchaseOrderItemStatus/Create", "POST", Summary = "Use to create a new purchase order item status")]
  public class CreatePurchaseOrderItemStatus : StatusModel, IReturn<StatusModel> { }

  /// <summary>
  /// Shares its path with the GET by ID route, so the HTTP verb alone picks between fetch and
  /// update; the {ID} path variable binds to the ID property inherited from StatusModel.
  /// </summary>
  [Authenticate]
  [Route("/Purchasing/PurchaseOrderItemStatus/{ID}", "POST", Summary = "Use to create a new purchase order item status")]
  public class UpdatePurchaseOrderItemStatus : StatusModel, IReturn<StatusModel> { }

  /// <summary>
  /// Each lifecycle action has an ID route and a Key route; the extra literal Key segment at the
  /// end keeps the two paths apart.
  /// </summary>
  [Authenticate]
  [Route("/Purchasing/PurchaseOrderItemStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific purchase order item status from the system [Soft-Delete]")]
  public class DeactivatePurchaseOrderItemStatus : ImplementsID, IReturn<bool> { }

  [Authenticate]
  [Route("/Purchasing/PurchaseOrderItemStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific purchase order item status from the system [Soft-Delete]")]
  public class DeactivatePurchaseOrderItemStatusByKey : ImplementsKey, IReturn<bool> { }


  [Authenticate]
  [Route("/Purchasing/PurchaseOrderItemStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific purchase order item status from the system [Restore from Soft-Delete]")]
  public class ReactivatePurchaseOrderItemStatus : ImplementsID, IReturn<bool> { }

  [Authenticate]
  [Route("/Purchasing/PurchaseOrderItemStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific purchase order item status from the system [Restore from Soft-Delete]")]
  public class ReactivatePurchaseOrderItemStatusByKey : ImplementsKey, IReturn<bool> { }


  [Authenticate]
  [Route("/Purchasing/PurchaseOrderItemStatus/{ID}/Delete", "POST", Summary = "Removes a specific purchase order item status from the system [Hard-Delete]")]
  public class DeletePurchaseOrderItemStatus : ImplementsID, IReturn<bool> { }

  [Authenticate]
  [Route("/Purchasing/PurchaseOrderItemStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific purchase order item status from the system [Hard-Delete]")]
  public class DeletePurchaseOrderItemStatusByKey : ImplementsKey, IReturn<bool> { }

  /// <summary>
  /// Response type of both paged list routes; in this file it is built only by GetPagedResults.
  /// </summary>
  public class PurchaseOrderItemStatusPagedResults : PagedResults<StatusModel> { }
  #endregion

  /// <summary>
  /// This service hosts web service endpoints for processing requests related to order statuses.  This service is intended to host "pass through" functions to the Workflow service of the same name.
  /// </summary>
  public class PurchaseOrderItemStatusService : MileTroServiceBase
  {
    #region Pagination results

    /// <summary>
    /// Runs the workflow search once and packages its rows with the page totals that the workflow
    /// reports through the out parameters; asListing is passed straight through.
    /// </summary>
    private PurchaseOrderItemStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
    {
      var results = new PurchaseOrderItemStatusPagedResults();

      int totalPages;
      int totalCount;

      // ToList forces the lazy Cast, so it throws InvalidCastException here if any row is not a
      // StatusModel. It also fixes the rows in a list, so the Count read below is stable.
      results.Results = Workflows.PurchaseOrderItemStatuses.Search(request, asListing, out totalPages, out totalCount).Cast<StatusModel>().ToList();

      // send back the search options for reference
      results.CurrentCount = results.Results.Count;
      // Echoes the requested start index rather than deriving a page from the results: with no
      // Paging object the page reads 1, and with StartIndex 3 it reads 3 even when no rows come
      // back.
      results.CurrentPage = request.Paging?.StartIndex ?? 1;
      // TotalPages and TotalCount come only from the workflow's out values, while CurrentCount
      // counts just the rows on this page.
      results.TotalPages = totalPages;
      results.TotalCount = totalCount;

      return results;
    }
    #endregion

    #region Get

    public PurchaseOrderItemStatusPagedResults Any(GetPurchaseOrderItemStatuses request)
    {
      return GetPagedResults(request, false);
    }

    public PurchaseOrderItemStatusPagedResults Any(GetPurchaseOrderItemStatusesAsListing request)
    {
      return GetPagedResults(request, true);
    }

    /// <summary>
    /// A null from the workflow passes through the cast as null; an object of another type throws
    /// InvalidCastException.
    /// </summary>
    public StatusModel Any(GetPurchaseOrderItemStatus request)
    {
      return (StatusModel)Workflows.PurchaseOrderItemStatuses.Get(request.ID);
    }

    public StatusModel Any(GetPurchaseOrderItemStatusByKey request)
    {
      return (StatusModel)Workflows.PurchaseOrderItemStatuses.Get(request.Key);
    }

    public int? Any(CheckPurchaseOrderItemStatusExistsByKey request)
    {
      return Workflows.PurchaseOrderItemStatuses.CheckExistsByKey(request.Key);
    }
    #endregion

    #region Create

    /// <summary>
    /// The DTO is itself a StatusModel, so the whole request body goes to the workflow as the new
    /// record.
    /// </summary>
    public StatusModel Any(CreatePurchaseOrderItemStatus request)
    {
      return (StatusModel)Workflows.PurchaseOrderItemStatuses.Create(request);
    }

    #endregion

    #region Update

    public StatusModel Any(UpdatePurchaseOrderItemStatus request)
    {
      return (StatusModel)Workflows.PurchaseOrderItemStatuses.Update(request);
    }

    #endregion

    #region Delete

    /// <summary>
    /// The deactivate, reactivate and delete handlers return the workflow's bool as is, and nothing
    /// here checks the ID or Key first.
    /// </summary>
    public bool Any(DeactivatePurchaseOrderItemStatus request)
    {
      return Workflows.PurchaseOrderItemStatuses.Deactivate(request.ID);
    }

    public bool Any(DeactivatePurchaseOrderItemStatusByKey request)
    {
      return Workflows.PurchaseOrderItemStatuses.Deactivate(request.Key);
    }

    public bool Any(ReactivatePurchaseOrderItemStatus request)
    {
      return Workflows.PurchaseOrderItemStatuses.Reactivate(request.ID);
    }

    public bool Any(ReactivatePurchaseOrderItemStatusByKey request)
    {
      return Workflows.PurchaseOrderItemStatuses.Reactivate(request.Key);
    }

    /// <summary>
    /// Has the same pass-through shape as the deactivate handlers but calls the workflow's Delete
    /// method, once by ID and once by Key.
    /// </summary>
    public bool Any(DeletePurchaseOrderItemStatus request)
    {
      return Workflows.PurchaseOrderItemStatuses.Delete(request.ID);
    }

    public bool Any(DeletePurchaseOrderItemStatusByKey request)
    {
      return Workflows.PurchaseOrderItemStatuses.Delete(request.Key);
    }

    #endregion
  }
}
