/*
 * Declares the ServiceStack request DTOs for subscription statuses: paged search, dropdown
 * listing, provider-restricted retrieval, lookup by ID or key, existence check, create, update,
 * soft delete, restore and hard delete. The IReturn type on each DTO decides what the matching Any
 * handler in SubscriptionStatusService returns. Searches inherit StatusSearchModel, and
 * single-record requests take their ID or Key from the route.
 */
#region

using System.Collections.Generic;
using ServiceStack;
using MileTro.Interfaces.Models;
using MileTro.Models;

#endregion

namespace MileTro.Framework.Payments
{
	#region Requests

	#region Get

	/// <summary>
	/// The handler passes asListing as false for this request, so the workflow performs its full
	/// search.
	/// </summary>
	[Route( "/Payments/SubscriptionStatuses/", "GET", Summary = "Use to get a list of subscription statuses" )]
	public class GetSubscriptionStatuses : StatusSearchModel, IReturn<SubscriptionStatusPagedResults>
	{ }

	/// <summary>
	/// Has the same fields and result type as the full search. The handler only flips asListing to
	/// true.
	/// </summary>
	[Route( "/Payments/SubscriptionStatuses/Listing", "GET", Summary = "Use to get a list of subscription statuses as a listing only (for dropdowns)" )]
	public class GetSubscriptionStatusesAsListing : StatusSearchModel, IReturn<SubscriptionStatusPagedResults>
	{ }

	/// <summary>
	/// Requires authentication through the named provider. Returns a plain list of StatusModel,
	/// without paging totals.
	/// </summary>
	[Authenticate( "DalrafenConnectCredentialsAuthProvider" )]
	[Route( "/Payments/SubscriptionStatuses/ForConnect", "POST", Summary = "Get All Accounts" )]
	public class GetSubscriptionStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>>
	{ }

	/// <summary>
	/// Shares its path with UpdateSubscriptionStatus, and the HTTP verb decides which DTO
	/// ServiceStack binds: GET selects this one.
	/// </summary>
	[Route( "/Payments/SubscriptionStatus/{ID}", "GET", Summary = "Use to get a specific subscription status" )]
	public class GetSubscriptionStatus : ImplementsID, IReturn<StatusModel>
	{ }

	[Route( "/Payments/SubscriptionStatus/{Key}/Key", "GET", Summary = "Use to get a specific subscription status by the custom key" )]
	public class GetSubscriptionStatusByKey : ImplementsKey, IReturn<StatusModel>
	{ }

	/// <summary>
	/// Responds with the id of the status that has this key, or with null if none does.
	/// </summary>
	[Route( "/Payments/SubscriptionStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)" )]
	public class CheckSubscriptionStatusExistsByKey : ImplementsKey, IReturn<int?>
	{ }
	#endregion

	#region CUD

	/// <summary>
	/// Inherits StatusModel, so the posted body is the whole status record to create.
	/// </summary>
	[Authenticate]
	[Route( "/Payments/SubscriptionStatus/Create", "POST", Summary = "Use to create a new subscription status" )]
	public class CreateSubscriptionStatus : StatusModel, IReturn<StatusModel>
	{ }

	/// <summary>
	/// A POST to the same path as the GET lookup above. The {ID} segment binds to a property
	/// inherited from StatusModel.
	/// </summary>
	[Authenticate]
	[Route( "/Payments/SubscriptionStatus/{ID}", "POST", Summary = "Use to create a new subscription status" )]
	public class UpdateSubscriptionStatus : StatusModel, IReturn<StatusModel>
	{ }

	#endregion

	#region Operations

	#region Deactivate

	/// <summary>
	/// A soft delete that the Reactivate requests can undo, per their summaries.
	/// </summary>
	[Authenticate]
	[Route( "/Payments/SubscriptionStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific subscription status from the system [Soft-Delete]" )]
	public class DeactivateSubscriptionStatus : ImplementsID, IReturn<bool>
	{ }

	[Authenticate]
	[Route( "/Payments/SubscriptionStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific subscription status from the system [Soft-Delete]" )]
	public class DeactivateSubscriptionStatusByKey : ImplementsKey, IReturn<bool>
	{ }

	#endregion

	#region Reactivate

	[Authenticate]
	[Route( "/Payments/SubscriptionStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific subscription status from the system [Restore from Soft-Delete]" )]
	public class ReactivateSubscriptionStatus : ImplementsID, IReturn<bool>
	{ }

	[Authenticate]
	[Route( "/Payments/SubscriptionStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific subscription status from the system [Restore from Soft-Delete]" )]
	public class ReactivateSubscriptionStatusByKey : ImplementsKey, IReturn<bool>
	{ }

	#endregion

	#region Delete

	/// <summary>
	/// A hard delete, unlike the Deactivate requests, which only soft-delete.
	/// </summary>
	[Authenticate]
	[Route( "/Payments/SubscriptionStatus/{ID}/Delete", "POST", Summary = "Removes a specific subscription status from the system [Hard-Delete]" )]
	public class DeleteSubscriptionStatus : ImplementsID, IReturn<bool>
	{ }

	[Authenticate]
	[Route( "/Payments/SubscriptionStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific subscription status from the system [Hard-Delete]" )]
	public class DeleteSubscriptionStatusByKey : ImplementsKey, IReturn<bool>
	{ }

	#endregion

	#endregion

	#endregion

	#region Results
	/// <summary>
	/// The concrete PagedResults of StatusModel returned by both status search requests.
	/// </summary>
	public class SubscriptionStatusPagedResults : PagedResults<StatusModel>
	{
	}
	#endregion
}
