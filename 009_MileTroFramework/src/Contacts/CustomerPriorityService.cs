/*
 * Declares the route-bound request classes for customer priorities: paged list, dropdown listing,
 * a variant for a named auth provider, lookups by ID or key, a key-existence check, and create,
 * update, deactivate, reactivate and delete. The list requests share CustomerPrioritySearchModel,
 * while create and update inherit CustomerPriorityModel. Lookups, status changes and deletes carry
 * only an ID or a Key. Read routes use GET and do not require sign-in, while every write route
 * uses POST behind Authenticate.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Contacts
{
	#region models
	/// <summary>
	/// Both list requests inherit the same search model and declare the same paged return type, so
	/// their routes are the only difference between them.
	/// </summary>
	[Route("/Contacts/CustomerPriorities/", "GET", Summary = "Use to get a list of customer priorities")]
	public class GetCustomerPriorities : CustomerPrioritySearchModel, IReturn<CustomerPriorityPagedResults> { }

	[Route("/Contacts/CustomerPriorities/Listing", "GET", Summary = "Use to get a list of customer priorities as a listing only (for dropdowns)")]
	public class GetCustomerPrioritiesAsListing : CustomerPrioritySearchModel, IReturn<CustomerPriorityPagedResults> { }

	/// <summary>
	/// Authenticate with a provider name admits only sessions created by that provider.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Contacts/CustomerPriorities/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetCustomerPrioritiesForConnect : CustomerPrioritySearchModel, IReturn<List<CustomerPriorityModel>> { }

	[Route("/Contacts/CustomerPriority/{ID}", "GET", Summary = "Use to get a specific customer priority")]
	public class GetCustomerPriority : ImplementsID, IReturn<CustomerPriorityModel> { }

	/// <summary>
	/// The literal "/Key" segment keeps a key from being bound as the {ID} of the route above.
	/// </summary>
	[Route("/Contacts/CustomerPriority/{Key}/Key", "GET", Summary = "Use to get a specific customer priority by the custom key")]
	public class GetCustomerPriorityByKey : ImplementsKey, IReturn<CustomerPriorityModel> { }

	[Route("/Contacts/CustomerPriority/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckCustomerPriorityExistsByKey : ImplementsKey, IReturn<int?> { }

	/// <summary>
	/// Create sits on the literal "Create" path, which ServiceStack ranks above the "{ID}" variable
	/// path of the update route for the same POST.
	/// </summary>
	[Authenticate]
	[Route("/Contacts/CustomerPriority/Create", "POST", Summary = "Use to create a new customer priority")]
	public class CreateCustomerPriority : CustomerPriorityModel, IReturn<CustomerPriorityModel> { }

	/// <summary>
	/// Only the verb separates this route from the GET lookup at the same path. The {ID} segment
	/// binds onto the ID property inherited from CustomerPriorityModel.
	/// </summary>
	[Authenticate]
	[Route("/Contacts/CustomerPriority/{ID}", "POST", Summary = "Use to create a new customer priority")]
	public class UpdateCustomerPriority : CustomerPriorityModel, IReturn<CustomerPriorityModel> { }

	[Authenticate]
	[Route("/Contacts/CustomerPriority/{ID}/Deactivate", "POST", Summary = "Deactivate a specific customer priority from the system [Soft-Delete]")]
	public class DeactivateCustomerPriority : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/CustomerPriority/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific customer priority from the system [Soft-Delete]")]
	public class DeactivateCustomerPriorityByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/CustomerPriority/{ID}/Reactivate", "POST", Summary = "Reactivate a specific customer priority from the system [Restore from Soft-Delete]")]
	public class ReactivateCustomerPriority : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/CustomerPriority/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific customer priority from the system [Restore from Soft-Delete]")]
	public class ReactivateCustomerPriorityByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>
	/// Each delete route has an ID form and a Key form, and the Key form adds the trailing "/Key"
	/// so the two paths cannot collide.
	/// </summary>
	[Authenticate]
	[Route("/Contacts/CustomerPriority/{ID}/Delete", "POST", Summary = "Removes a specific customer priority from the system [Hard-Delete]")]
	public class DeleteCustomerPriority : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/CustomerPriority/{Key}/Delete/Key", "POST", Summary = "Removed a specific customer priority from the system [Hard-Delete]")]
	public class DeleteCustomerPriorityByKey : ImplementsKey, IReturn<bool> { }

	#endregion
}
