/*
 * Declares the ServiceStack request types for sales order types, mirroring the status endpoints
 * but built on TypeSearchModel and TypeModel; SalesOrderTypeService sends each to
 * Workflows.SalesOrderTypes and casts single results to TypeModel.
 */
using ServiceStack;

namespace MileTro.Framework.Ordering
{
	/// <summary>
	/// Reaches GetPagedResults with asListing false; for example, a request with no Paging reports
	/// CurrentPage 1, with CurrentCount equal to the number of rows returned.
	/// </summary>
	[Route("/Ordering/SalesOrderTypes/", "GET", Summary = "Use to get a list of sales order types")]
	public class GetSalesOrderTypes : Models.TypeSearchModel, IReturn<SalesOrderTypePagedResults> { }

	[Route("/Ordering/SalesOrderTypes/Listing", "GET", Summary = "Use to get a list of sales order types as a listing only (for dropdowns)")]
	public class GetSalesOrderTypesAsListing : Models.TypeSearchModel, IReturn<SalesOrderTypePagedResults> { }

	/// <summary>
	/// Requires the named auth provider and returns a flat TypeModel list instead of
	/// SalesOrderTypePagedResults.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Ordering/SalesOrderTypes/ForConnect", "POST", Summary="Get All Accounts")]
	public class GetSalesOrderTypesForConnect : Models.TypeSearchModel, IReturn< System.Collections.Generic.List<Models.TypeModel>> { }

	[Route("/Ordering/SalesOrderType/{ID}", "GET", Summary = "Use to get a specific sales order type")]
	public class GetSalesOrderType : ImplementsID, IReturn<Models.TypeModel> { }

	/// <summary>
	/// The /Key suffix separates this route from /SalesOrderType/{ID}, which has one segment fewer.
	/// </summary>
	[Route("/Ordering/SalesOrderType/{Key}/Key", "GET", Summary = "Use to get a specific sales order type by the custom key")]
	public class GetSalesOrderTypeByKey : ImplementsKey, IReturn<Models.TypeModel> { }

	[Route("/Ordering/SalesOrderType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesOrderTypeExistsByKey : ImplementsKey, IReturn<int?> { }

	/// <summary>
	/// Write routes from here on require authentication; Create and Update inherit TypeModel so the
	/// request itself is the value handed to the workflow.
	/// </summary>
	[Authenticate]
	[Route("/Ordering/SalesOrderType/Create", "POST", Summary = "Use to create a new sales order type")]
	public class CreateSalesOrderType : Models.TypeModel, IReturn<Models.TypeModel> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderType/{ID}", "POST", Summary = "Use to create a new sales order type")]
	public class UpdateSalesOrderType : Models.TypeModel, IReturn<Models.TypeModel> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales order type from the system [Soft-Delete]")]
	public class DeactivateSalesOrderType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales order type from the system [Soft-Delete]")]
	public class DeactivateSalesOrderTypeByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales order type from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesOrderType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Ordering/SalesOrderType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales order type from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesOrderTypeByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>
	/// Delete and the ByKey delete return the workflow's bool unchanged; the service makes no
	/// existence check before calling it.
	/// </summary>
	[Authenticate]
	[Route("/Ordering/SalesOrderType/{ID}/Delete", "POST", Summary = "Removes a specific sales order type from the system [Hard-Delete]")]
	public class DeleteSalesOrderType : ImplementsID, IReturn<bool> { }

	/// <summary>
	/// Routes by Key with a /Delete/Key suffix so it does not collide with the ID-based delete
	/// path.
	/// </summary>
	[Authenticate]
	[Route("/Ordering/SalesOrderType/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales order type from the system [Hard-Delete]")]
	public class DeleteSalesOrderTypeByKey : ImplementsKey, IReturn<bool> { }
}
