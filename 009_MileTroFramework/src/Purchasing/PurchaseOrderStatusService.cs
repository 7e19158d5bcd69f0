/*
 * Declares the ServiceStack request DTOs for purchase order statuses, in the same shape as the
 * item status DTOs. Each class binds a route and verb and declares its response type through
 * IReturn, while StatusSearchModel, ImplementsID, ImplementsKey or StatusModel supplies the
 * request fields. The list, fetch and key-check routes carry no [Authenticate]. Create, update,
 * deactivate, reactivate and delete require a session, and the ForConnect list requires the named
 * provider.
 */
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;

namespace MileTro.Framework.Purchasing
{
  [Route("/Purchasing/PurchaseOrderStatuses/", "GET", Summary = "Use to get a list of purchase order statuses")]
  public class GetPurchaseOrderStatuses : StatusSearchModel, IReturn<PurchaseOrderStatusPagedResults> { }

  /// <summary>
  /// Differs from the full list only in its route; both take StatusSearchModel input and return the
  /// paged result type.
  /// </summary>
  [Route("/Purchasing/PurchaseOrderStatuses/Listing", "GET", Summary = "Use to get a list of purchase order statuses as a listing only (for dropdowns)")]
  public class GetPurchaseOrderStatusesAsListing : StatusSearchModel, IReturn<PurchaseOrderStatusPagedResults> { }

  /// <summary>
  /// Its declared response is a bare List&lt;StatusModel&gt;, so no paging counts reach the caller.
  /// </summary>
  [Authenticate("DalrafenConnectCredentialsAuthProvider")]
  [Route("/Purchasing/PurchaseOrderStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
  public class GetPurchaseOrderStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>> { }

  [Route("/Purchasing/PurchaseOrderStatus/{ID}", "GET", Summary = "Use to get a specific purchase order status")]
  public class GetPurchaseOrderStatus : ImplementsID, IReturn<StatusModel> { }

  /// <summary>
  /// The trailing literal Key segment keeps this GET path from matching the {ID} route above.
  /// </summary>
  [Route("/Purchasing/PurchaseOrderStatus/{Key}/Key", "GET", Summary = "Use to get a specific purchase order status by the custom key")]
  public class GetPurchaseOrderStatusByKey : ImplementsKey, IReturn<StatusModel> { }

  [Route("/Purchasing/PurchaseOrderStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
  public class CheckPurchaseOrderStatusExistsByKey : ImplementsKey, IReturn<int?> { }

  [Authenticate]
  [Route("/Purchasing/PurchaseOrderStatus/Create", "POST", Summary = "Use to create a new purchase order status")]
  public class CreatePurchaseOrderStatus : StatusModel, IReturn<StatusModel> { }

  /// <summary>
  /// Uses POST on the same path as the GET by ID route, so the verb picks the DTO; {ID} binds to
  /// the ID property inherited from StatusModel.
  /// </summary>
  [Authenticate]
  [Route("/Purchasing/PurchaseOrderStatus/{ID}", "POST", Summary = "Use to create a new purchase order status")]
  public class UpdatePurchaseOrderStatus : StatusModel, IReturn<StatusModel> { }

  [Authenticate]
  [Route("/Purchasing/PurchaseOrderStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific purchase order status from the system [Soft-Delete]")]
  public class DeactivatePurchaseOrderStatus : ImplementsID, IReturn<bool> { }

  /// <summary>
  /// The ID and Key forms of each lifecycle action differ by one extra literal Key segment at the
  /// end, which keeps their paths apart.
  /// </summary>
  [Authenticate]
  [Route("/Purchasing/PurchaseOrderStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific purchase order status from the system [Soft-Delete]")]
  public class DeactivatePurchaseOrderStatusByKey : ImplementsKey, IReturn<bool> { }


  [Authenticate]
  [Route("/Purchasing/PurchaseOrderStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific purchase order status from the system [Restore from Soft-Delete]")]
  public class ReactivatePurchaseOrderStatus : ImplementsID, IReturn<bool> { }

  [Authenticate]
  [Route("/Purchasing/PurchaseOrderStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific purchase order status from the system [Restore from Soft-Delete]")]
  public class ReactivatePurchaseOrderStatusByKey : ImplementsKey, IReturn<bool> { }


  /// <summary>
  /// Follows the same POST pattern as deactivate, with a Delete segment after the ID.
  /// </summary>
  [Authenticate]
  [Route("/Purchasing/PurchaseOrderStatus/{ID}/Delete", "POST", Summary = "Removes a specific purchase order status from the system [Hard-Delete]")]
  public class DeletePurchaseOrderStatus : ImplementsID, IReturn<bool> { }
}
