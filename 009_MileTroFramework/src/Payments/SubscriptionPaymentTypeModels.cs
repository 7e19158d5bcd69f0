/*
 * Declares the ServiceStack request DTOs for searching, reading, creating, updating, deactivating,
 * reactivating and hard-deleting subscription payment types, along with their paged result type.
 * Each DTO's IReturn type fixes what the matching Any handler in SubscriptionPaymentTypeService
 * returns. Route segments named {ID} or {Key} bind to properties inherited from ImplementsID or
 * ImplementsKey. Search requests inherit TypeSearchModel, so filters and Paging arrive as request
 * fields.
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
	/// The service passes asListing as false for this request, so the workflow performs its full
	/// search.
	/// </summary>
	[Route( "/Payments/SubscriptionPaymentTypes/", "GET", Summary = "Use to get a list of subscription payment types" )]
	public class GetSubscriptionPaymentTypes : TypeSearchModel, IReturn<SubscriptionPaymentTypePagedResults>
	{ }

	/// <summary>
	/// Uses the same search fields and result type as the full search. Downstream, the only
	/// difference is that asListing is set to true.
	/// </summary>
	[Route( "/Payments/SubscriptionPaymentTypes/Listing", "GET", Summary = "Use to get a list of subscription payment types as a listing only (for dropdowns)" )]
	public class GetSubscriptionPaymentTypesAsListing : TypeSearchModel, IReturn<SubscriptionPaymentTypePagedResults>
	{ }

	/// <summary>
	/// Only sessions authenticated through the named auth provider are accepted. The response is a
	/// bare list, with none of the paging totals.
	/// </summary>
	[Authenticate( "DalrafenConnectCredentialsAuthProvider" )]
	[Route( "/Payments/SubscriptionPaymentTypes/ForConnect", "POST", Summary = "Get All Accounts" )]
	public class GetSubscriptionPaymentTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
	{ }

	/// <summary>
	/// Shares its path with UpdateSubscriptionPaymentType. ServiceStack picks this DTO for GET
	/// requests and the update DTO for POST requests.
	/// </summary>
	[Route( "/Payments/SubscriptionPaymentType/{ID}", "GET", Summary = "Use to get a specific subscription payment type" )]
	public class GetSubscriptionPaymentType : ImplementsID, IReturn<TypeModel>
	{ }

	[Route( "/Payments/SubscriptionPaymentType/{Key}/Key", "GET", Summary = "Use to get a specific subscription payment type by the custom key" )]
	public class GetSubscriptionPaymentTypeByKey : ImplementsKey, IReturn<TypeModel>
	{ }

	/// <summary>
	/// Responds with the matching record's id, or with null when no record has that key.
	/// </summary>
	[Route( "/Payments/SubscriptionPaymentType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)" )]
	public class CheckSubscriptionPaymentTypeExistsByKey : ImplementsKey, IReturn<int?>
	{ }
	#endregion

	#region CUD

	/// <summary>
	/// Inherits TypeModel, so the request body is the whole record to store.
	/// </summary>
	[Authenticate]
	[Route( "/Payments/SubscriptionPaymentType/Create", "POST", Summary = "Use to create a new subscription payment type" )]
	public class CreateSubscriptionPaymentType : TypeModel, IReturn<TypeModel>
	{ }

	/// <summary>
	/// A POST to the same path as the GET lookup. The {ID} segment binds to a property of the
	/// inherited TypeModel.
	/// </summary>
	[Authenticate]
	[Route( "/Payments/SubscriptionPaymentType/{ID}", "POST", Summary = "Use to create a new subscription payment type" )]
	public class UpdateSubscriptionPaymentType : TypeModel, IReturn<TypeModel>
	{ }

	#endregion

	#region Operations

	#region Deactivate

	/// <summary>
	/// A soft delete: per the summaries, the Reactivate requests below can restore a record removed
	/// this way.
	/// </summary>
	[Authenticate]
	[Route( "/Payments/SubscriptionPaymentType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific subscription payment type from the system [Soft-Delete]" )]
	public class DeactivateSubscriptionPaymentType : ImplementsID, IReturn<bool>
	{ }

	[Authenticate]
	[Route( "/Payments/SubscriptionPaymentType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific subscription payment type from the system [Soft-Delete]" )]
	public class DeactivateSubscriptionPaymentTypeByKey : ImplementsKey, IReturn<bool>
	{ }

	#endregion

	#region Reactivate

	[Authenticate]
	[Route( "/Payments/SubscriptionPaymentType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific subscription payment type from the system [Restore from Soft-Delete]" )]
	public class ReactivateSubscriptionPaymentType : ImplementsID, IReturn<bool>
	{ }

	[Authenticate]
	[Route( "/Payments/SubscriptionPaymentType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific subscription payment type from the system [Restore from Soft-Delete]" )]
	public class ReactivateSubscriptionPaymentTypeByKey : ImplementsKey, IReturn<bool>
	{ }

	#endregion

	#region Delete

	/// <summary>
	/// A hard delete, as opposed to the soft delete done by the Deactivate requests.
	/// </summary>
	[Authenticate]
	[Route( "/Payments/SubscriptionPaymentType/{ID}/Delete", "POST", Summary = "Removes a specific subscription payment type from the system [Hard-Delete]" )]
	public class DeleteSubscriptionPaymentType : ImplementsID, IReturn<bool>
	{ }

	[Authenticate]
	[Route( "/Payments/SubscriptionPaymentType/{Key}/Delete/Key", "POST", Summary = "Removed a specific subscription payment type from the system [Hard-Delete]" )]
	public class DeleteSubscriptionPaymentTypeByKey : ImplementsKey, IReturn<bool>
	{ }

	#endregion

	#endregion

	#endregion

	#region Results
	/// <summary>
	/// The concrete PagedResults of TypeModel that both the search and the listing requests return.
	/// </summary>
	public class SubscriptionPaymentTypePagedResults : PagedResults<TypeModel>
	{
	}
	#endregion
}
