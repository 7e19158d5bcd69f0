/*
 * Declares the ServiceStack request types for sales order item statuses;
 * SalesOrderItemStatusService handles each one with an Any overload that forwards the ID, Key or
 * whole request to Workflows.SalesOrderItemStatuses. Read routes carry no Authenticate attribute,
 * while every create, update and state-changing route does.
 */
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Ordering
{
	/// <summary>
	/// Both search types go through the service's GetPagedResults, which sets CurrentPage from
	/// Paging.StartIndex, or 1 when Paging is null; this one passes asListing false.
	/// </summary>
	[Route("/Ordering/SalesOrderItemStatuses/", "GET", Summary = "Use to get a list of sales order statuses")]
	public class GetSalesOrderItemStatuses : StatusSearchModel, IReturn<SalesOrderItemStatusPagedResults> { }

	/// <summary>
	/// Same search model, but the service passes asListing true to the workflow search.
	/// </summary>
	[Route("/Ordering/SalesOrderItemStatuses/Listing", "GET", Summary = "Use to get a list of sales order statuses as a listing only (for dropdowns)")]
	public class GetSalesOrderItemStatusesAsListing : StatusSearchModel, IReturn<SalesOrderItemStatusPagedResults> { }

	/// <summary>
	/// For example, GET /Ordering/SalesOrderItemStatus/5 binds ID 5, and the service returns
	/// Workflows.SalesOrderItemStatuses.Get(5) cast to StatusModel.
	/// </summary>
	[Route("/Ordering/SalesOrderItemStatus/{ID}", "GET", Summary = "Use to get a specific sales order status")]
	public class GetSalesOrderItemStatus : ImplementsID, IReturn<StatusModel> { }

	[Route("/Ordering/SalesOrderItemStatus/{Key}/Key", "GET", Summary = "Use to get a specific sales order status by the custom key")]
	public class GetSalesOrderItemStatusByKey : ImplementsKey, IReturn<StatusModel> { }

	/// <summary>
	/// Takes POST rather than GET; the service returns CheckExistsByKey(Key) unchanged.
	/// </summary>
	[Route("/Ordering/SalesOrderItemStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesOrderItemStatusExistsByKey : ImplementsKey, IReturn<int?> { }

	/// <summary>
	/// Inherits StatusModel so the service can pass the request object itself to Create.
	/// </summary>
	[Authenticate]
	[Route("/Ordering/SalesOrderItemStatus/Create", "POST", Summary = "Use to create a new sales order status")]
	public class CreateSalesOrderItemStatus : StatusModel, IReturn<StatusModel> { }

	/// <summary>
	/// Shares the /SalesOrderItemStatus/{ID} path with the ID lookup above and is told apart only
	/// by POST versus GET.
	/// </summary>
	[Authenticate]
	[Route("/Ordering/SalesOrderItemStatus/{ID}", "POST", Summary = "Use to create a new sales order status")]
	public class UpdateSalesOrderItemStatus : StatusModel, IReturn<StatusModel> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderItemStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales order status from the system [Soft-Delete]")]
	public class DeactivateSalesOrderItemStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderItemStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales order status from the system [Soft-Delete]")]
	public class DeactivateSalesOrderItemStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderItemStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales order status from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesOrderItemStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderItemStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales order status from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesOrderItemStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderItemStatus/{ID}/Delete", "POST", Summary = "Removes a specific sales order status from the system [Hard-Delete]")]
	public class DeleteSalesOrderItemStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderItemStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales order status from the system [Hard-Delete]")]
	public class DeleteSalesOrderItemStatusByKey : ImplementsKey, IReturn<bool> { }
}
