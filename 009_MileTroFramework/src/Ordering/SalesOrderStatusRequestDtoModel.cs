/*
 * Declares the ServiceStack request types for sales order statuses; SalesOrderStatusService maps
 * each to an Any overload calling Workflows.SalesOrderStatuses with the ID, Key or whole request.
 * Model types carry a Models. prefix because that namespace is not imported here.
 */
using ServiceStack;

namespace MileTro.Framework.Ordering
{
	/// <summary>
	/// Search and listing both reach GetPagedResults; the listing variant differs only by passing
	/// asListing true, and neither requires authentication.
	/// </summary>
	[Route("/Ordering/SalesOrderStatuses/", "GET", Summary = "Use to get a list of sales order statuses")]
	public class GetSalesOrderStatuses : Models.StatusSearchModel, IReturn<SalesOrderStatusPagedResults> { }

	[Route("/Ordering/SalesOrderStatuses/Listing", "GET", Summary = "Use to get a list of sales order statuses as a listing only (for dropdowns)")]
	public class GetSalesOrderStatusesAsListing : Models.StatusSearchModel, IReturn<SalesOrderStatusPagedResults> { }

	/// <summary>
	/// Unlike the other routes, authentication here names a specific auth provider, and the
	/// response is a plain list of StatusModel with no paging totals.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Ordering/SalesOrderStatuses/ForConnect", "POST", Summary="Get All Accounts")]
	public class GetSalesOrderStatusesForConnect : Models.StatusSearchModel, IReturn< System.Collections.Generic.List<Models.StatusModel>> { }

	[Route("/Ordering/SalesOrderStatus/{ID}", "GET", Summary = "Use to get a specific sales order status")]
	public class GetSalesOrderStatus : ImplementsID, IReturn<Models.StatusModel> { }

	/// <summary>
	/// Matches by the custom Key segment; the trailing /Key keeps this path apart from the
	/// one-segment ID route.
	/// </summary>
	[Route("/Ordering/SalesOrderStatus/{Key}/Key", "GET", Summary = "Use to get a specific sales order status by the custom key")]
	public class GetSalesOrderStatusByKey : ImplementsKey, IReturn<Models.StatusModel> { }

	/// <summary>
	/// Takes POST; the service passes the nullable id from CheckExistsByKey straight back.
	/// </summary>
	[Route("/Ordering/SalesOrderStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesOrderStatusExistsByKey : ImplementsKey, IReturn<int?> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderStatus/Create", "POST", Summary = "Use to create a new sales order status")]
	public class CreateSalesOrderStatus : Models.StatusModel, IReturn<Models.StatusModel> { }

	/// <summary>
	/// Same path as GetSalesOrderStatus, so POST selects update and GET selects lookup; the whole
	/// request, a StatusModel, goes to Workflows.SalesOrderStatuses.Update.
	/// </summary>
	[Authenticate]
	[Route("/Ordering/SalesOrderStatus/{ID}", "POST", Summary = "Use to create a new sales order status")]
	public class UpdateSalesOrderStatus : Models.StatusModel, IReturn<Models.StatusModel> { }

	/// <summary>
	/// Deactivate and Reactivate each return the workflow's bool as-is; the ByKey forms call the
	/// Key overloads.
	/// </summary>
	[Authenticate]
	[Route("/Ordering/SalesOrderStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales order status from the system [Soft-Delete]")]
	public class DeactivateSalesOrderStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales order status from the system [Soft-Delete]")]
	public class DeactivateSalesOrderStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales order status from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesOrderStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales order status from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesOrderStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderStatus/{ID}/Delete", "POST", Summary = "Removes a specific sales order status from the system [Hard-Delete]")]
	public class DeleteSalesOrderStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales order status from the system [Hard-Delete]")]
	public class DeleteSalesOrderStatusByKey : ImplementsKey, IReturn<bool> { }
}
