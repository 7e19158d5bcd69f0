/*
 * Exposes contact types over HTTP as route-bound request classes, with a service that forwards
 * each one to Workflows.ContactTypes. Contact types reuse the generic TypeModel and
 * TypeSearchModel rather than models of their own. Only the paged result needs its own class,
 * ContactTypePagedResults. The two list requests share GetPagedResults, which differs only in the
 * asListing flag. Every other handler returns the workflow's answer directly, casting lookups,
 * creates and updates to TypeModel.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Contacts
{
	#region models
	/// <summary>
	/// Left open to unauthenticated callers, like the other GET routes here. Every write route is
	/// marked Authenticate.
	/// </summary>
	[Route("/Contacts/ContactTypes/", "GET", Summary = "Use to get a list of contact types")]
	public class GetContactTypes : TypeSearchModel, IReturn<ContactTypePagedResults> { }

	[Route("/Contacts/ContactTypes/Listing", "GET", Summary = "Use to get a list of contact types as a listing only (for dropdowns)")]
	public class GetContactTypesAsListing : TypeSearchModel, IReturn<ContactTypePagedResults> { }

	/// <summary>
	/// Only sessions authenticated through the named provider may call this route.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Contacts/ContactTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetContactTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>> { }

	[Route("/Contacts/ContactType/{ID}", "GET", Summary = "Use to get a specific contact type")]
	public class GetContactType : ImplementsID, IReturn<TypeModel> { }

	/// <summary>
	/// The literal "/Key" suffix stops a key string from being taken as the {ID} of GetContactType.
	/// </summary>
	[Route("/Contacts/ContactType/{Key}/Key", "GET", Summary = "Use to get a specific contact type by the custom key")]
	public class GetContactTypeByKey : ImplementsKey, IReturn<TypeModel> { }

	/// <summary>
	/// The nullable int lets a single value answer both whether the key exists and which ID it has.
	/// </summary>
	[Route("/Contacts/ContactType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckContactTypeExistsByKey : ImplementsKey, IReturn<int?> { }

	[Authenticate]
	[Route("/Contacts/ContactType/Create", "POST", Summary = "Use to create a new contact type")]
	public class CreateContactType : TypeModel, IReturn<TypeModel> { }

	/// <summary>
	/// This matches the same path as GetContactType, and the POST verb is what routes it here. The
	/// path {ID} is bound onto the ID property inherited from TypeModel.
	/// </summary>
	[Authenticate]
	[Route("/Contacts/ContactType/{ID}", "POST", Summary = "Use to create a new contact type")]
	public class UpdateContactType : TypeModel, IReturn<TypeModel> { }

	[Authenticate]
	[Route("/Contacts/ContactType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific contact type from the system [Soft-Delete]")]
	public class DeactivateContactType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/ContactType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific contact type from the system [Soft-Delete]")]
	public class DeactivateContactTypeByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/ContactType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific contact type from the system [Restore from Soft-Delete]")]
	public class ReactivateContactType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/ContactType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific contact type from the system [Restore from Soft-Delete]")]
	public class ReactivateContactTypeByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>
	/// Each delete has both an ID form and a Key form, mirroring deactivate and reactivate.
	/// </summary>
	[Authenticate]
	[Route("/Contacts/ContactType/{ID}/Delete", "POST", Summary = "Removes a specific contact type from the system [Hard-Delete]")]
	public class DeleteContactType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Contacts/ContactType/{Key}/Delete/Key", "POST", Summary = "Removed a specific contact type from the system [Hard-Delete]")]
	public class DeleteContactTypeByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>
	/// A named, non-generic subclass gives the IReturn declarations and the service a concrete type
	/// to use in place of the open generic PagedResults&lt;TypeModel&gt;.
	/// </summary>
	public class ContactTypePagedResults : PagedResults<TypeModel> { }
	#endregion

	/// <summary>
	/// The handlers hold no state of their own. Each reads Workflows from the base class and
	/// performs exactly one workflow call per request.
	/// </summary>
	public class ContactTypeService : MileTroServiceBase
	{
		/// <summary>
		/// Fills one page. For example, Search returning 3 rows, totalPages 1 and totalCount 3,
		/// with no Paging set, yields CurrentCount 3, CurrentPage 1, TotalPages 1, TotalCount 3.
		/// </summary>
		private ContactTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var response = new ContactTypePagedResults();
			int totalPages, totalCount;
			// Cast throws if any result is not a TypeModel. ToList materialises the sequence once
			// before it is counted.
			response.Results = Workflows.ContactTypes.Search(request, asListing, out totalPages, out totalCount).Cast<TypeModel>().ToList();
			response.CurrentCount = response.Results.Count;
			// CurrentPage echoes the caller's StartIndex and does not check it against totalPages.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;
			return response;
		}

		public ContactTypePagedResults Any(GetContactTypes request) { return GetPagedResults(request, false); }
		public ContactTypePagedResults Any(GetContactTypesAsListing request) { return GetPagedResults(request, true); }
		/// <summary>
		/// An explicit cast lets a null result through as null but throws on an object of another
		/// type.
		/// </summary>
		public TypeModel Any(GetContactType request) { return (TypeModel)Workflows.ContactTypes.Get(request.ID); }
		public TypeModel Any(GetContactTypeByKey request) { return (TypeModel)Workflows.ContactTypes.Get(request.Key); }
		public int? Any(CheckContactTypeExistsByKey request) { return Workflows.ContactTypes.CheckExistsByKey(request.Key); }
		public TypeModel Any(CreateContactType request) { return (TypeModel)Workflows.ContactTypes.Create(request); }
		public TypeModel Any(UpdateContactType request) { return (TypeModel)Workflows.ContactTypes.Update(request); }
		/// <summary>
		/// Deactivate, Reactivate and Delete return the workflow's bool without changing it.
		/// </summary>
		public bool Any(DeactivateContactType request) { return Workflows.ContactTypes.Deactivate(request.ID); }
		public bool Any(DeactivateContactTypeByKey request) { return Workflows.ContactTypes.Deactivate(request.Key); }
		public bool Any(ReactivateContactType request) { return Workflows.ContactTypes.Reactivate(request.ID); }
		public bool Any(ReactivateContactTypeByKey request) { return Workflows.ContactTypes.Reactivate(request.Key); }
		public bool Any(DeleteContactType request) { return Workflows.ContactTypes.Delete(request.ID); }
		public bool Any(DeleteContactTypeByKey request) { return Workflows.ContactTypes.Delete(request.Key); }
	}
}
