/*
 * Declares the HTTP request types for contact methods and the service that answers them. Each
 * request class pairs a ServiceStack route and verb with the type it returns. ContactMethodService
 * hands every request to the matching Workflows.ContactMethods call. The two list requests go
 * through one shared paging helper, which wraps the search results, the page counts and the total
 * counts into a ContactMethodPagedResults. Single-item, existence, create, update and status
 * requests pass the workflow result straight back, casting it where the workflow's return type is
 * wider.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Contacts
{
	#region models
	/// <summary>
	/// This request and GetContactMethodsAsListing inherit the same search model. Only the
	/// asListing flag their handlers pass to GetPagedResults tells them apart. It carries no
	/// Authenticate attribute, so callers need not sign in.
	/// </summary>
	[Route("/Contacts/ContactMethods/", "GET", Summary = "Use to get a list of contact methods")]
	public class GetContactMethods : ContactMethodSearchModel, IReturn<ContactMethodPagedResults> { }

	[Route("/Contacts/ContactMethods/Listing", "GET", Summary = "Use to get a list of contact methods as a listing only (for dropdowns)")]
	public class GetContactMethodsAsListing : ContactMethodSearchModel, IReturn<ContactMethodPagedResults> { }

	/// <summary>
	/// Naming an auth provider in Authenticate limits access to sessions signed in through that
	/// provider. Any other authenticated session is refused.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Contacts/ContactMethods/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetContactMethodsForConnect : ContactMethodSearchModel, IReturn<List<ContactMethodModel>> { }

	[Route("/Contacts/ContactMethod/{ID}", "GET", Summary = "Use to get a specific contact method")]
	public class GetContactMethod : ImplementsID, IReturn<ContactMethodModel> { }

	/// <summary>
	/// The trailing literal "/Key" segment keeps this route apart from the "/{ID}" route above. A
	/// key string is therefore bound to Key and is never parsed as an integer ID.
	/// </summary>
	[Route("/Contacts/ContactMethod/{Key}/Key", "GET", Summary = "Use to get a specific contact method by the custom key")]
	public class GetContactMethodByKey : ImplementsKey, IReturn<ContactMethodModel> { }

	[Route("/Contacts/ContactMethod/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckContactMethodExistsByKey : ImplementsKey, IReturn<int?> { }

	/// <summary>
	/// Authenticate makes ServiceStack reject calls without a signed-in session before the handler
	/// runs.
	/// </summary>
	[Authenticate]
	[Route("/Contacts/ContactMethod/Create", "POST", Summary = "Use to create a new contact method")]
	public class CreateContactMethod : ContactMethodModel, IReturn<ContactMethodModel> { }

	/// <summary>
	/// This shares its path with GetContactMethod, and only the POST verb selects it over the GET.
	/// The {ID} path segment binds onto the ID property inherited from ContactMethodModel.
	/// </summary>
	[Authenticate]
	[Route("/Contacts/ContactMethod/{ID}", "POST", Summary = "Use to create a new contact method")]
	public class UpdateContactMethod : ContactMethodModel, IReturn<ContactMethodModel> { }

	[Authenticate]
	[Route("/Contacts/ContactMethod/{ID}/Deactivate", "POST", Summary = "Deactivate a specific contact method from the system [Soft-Delete]")]
	public class DeactivateContactMethod : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/ContactMethod/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific contact method from the system [Soft-Delete]")]
	public class DeactivateContactMethodByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/ContactMethod/{ID}/Reactivate", "POST", Summary = "Reactivate a specific contact method from the system [Restore from Soft-Delete]")]
	public class ReactivateContactMethod : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/ContactMethod/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific contact method from the system [Restore from Soft-Delete]")]
	public class ReactivateContactMethodByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>
	/// Unlike the Deactivate and Reactivate pairs above, this pair has no matching restore route.
	/// </summary>
	[Authenticate]
	[Route("/Contacts/ContactMethod/{ID}/Delete", "POST", Summary = "Removes a specific contact method from the system [Hard-Delete]")]
	public class DeleteContactMethod : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/ContactMethod/{Key}/Delete/Key", "POST", Summary = "Removed a specific contact method from the system [Hard-Delete]")]
	public class DeleteContactMethodByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	/// <summary>
	/// Every handler is named Any, so it accepts whatever verb the route allows. The Route
	/// attributes above are what limit each request to GET or POST.
	/// </summary>
	public class ContactMethodService : MileTroServiceBase
	{
		/// <summary>
		/// Builds one page of results. For example, if Search returns 10 rows with totalCount 45
		/// and totalPages 5, and Paging.StartIndex is 2, the response reads CurrentCount 10,
		/// CurrentPage 2, TotalPages 5, TotalCount 45.
		/// </summary>
		private ContactMethodPagedResults GetPagedResults(ContactMethodSearchModel request, bool asListing)
		{
			var response = new ContactMethodPagedResults();
			int totalPages, totalCount;
			// Cast throws InvalidCastException if the workflow yields an item that is not a
			// ContactMethodModel. ToList materialises the sequence so that Count below does not
			// enumerate it again.
			response.Results = Workflows.ContactMethods.Search(request, asListing, out totalPages, out totalCount).Cast<ContactMethodModel>().ToList();
			response.CurrentCount = response.Results.Count;
			// With no Paging object, the null-conditional falls back to page 1.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;
			return response;
		}

		public ContactMethodPagedResults Any(GetContactMethods request) { return GetPagedResults(request, false); }
		public ContactMethodPagedResults Any(GetContactMethodsAsListing request) { return GetPagedResults(request, true); }
		/// <summary>
		/// A null from the workflow passes through the explicit cast as null. An object of any
		/// other type makes the cast throw.
		/// </summary>
		public ContactMethodModel Any(GetContactMethod request) { return (ContactMethodModel)Workflows.ContactMethods.Get(request.ID); }
		public ContactMethodModel Any(GetContactMethodByKey request) { return (ContactMethodModel)Workflows.ContactMethods.Get(request.Key); }
		public int? Any(CheckContactMethodExistsByKey request) { return Workflows.ContactMethods.CheckExistsByKey(request.Key); }
		public ContactMethodModel Any(CreateContactMethod request) { return (ContactMethodModel)Workflows.ContactMethods.Create(request); }
		public ContactMethodModel Any(UpdateContactMethod request) { return (ContactMethodModel)Workflows.ContactMethods.Update(request); }
		/// <summary>
		/// The bool from the workflow is returned unchanged, so its meaning is whatever the
		/// workflow reports.
		/// </summary>
		public bool Any(DeactivateContactMethod request) { return Workflows.ContactMethods.Deactivate(request.ID); }
		public bool Any(DeactivateContactMethodByKey request) { return Workflows.ContactMethods.Deactivate(request.Key); }
		public bool Any(ReactivateContactMethod request) { return Workflows.ContactMethods.Reactivate(request.ID); }
		public bool Any(ReactivateContactMethodByKey request) { return Workflows.ContactMethods.Reactivate(request.Key); }
		public bool Any(DeleteContactMethod request) { return Workflows.ContactMethods.Delete(request.ID); }
		public bool Any(DeleteContactMethodByKey request) { return Workflows.ContactMethods.Delete(request.Key); }
	}
}
