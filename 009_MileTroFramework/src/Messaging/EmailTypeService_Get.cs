/*
 * Declares the email type request objects and the service that answers them, with each handler
 * passing its request to Workflows.EmailTypes. Deactivate and reactivate toggle a soft delete,
 * while delete removes the record. Each of these has an ID route and a Key route, and the Key
 * route ends in /Key so the two path shapes do not collide. Searches return a paged wrapper built
 * by GetPagedResults.
 */
using System.Linq;
using ServiceStack;

namespace MileTro.Framework.Messaging
{
	/// <summary>
	/// Concrete paged wrapper over type models, giving the search handlers a named response type
	/// for IReturn and serialization.
	/// </summary>
	public class EmailTypePagedResults : PagedResults<Models.TypeModel> { }

	[Authenticate]
	[Route("/Messaging/EmailType/{ID}", "POST", Summary = "Use to create a new email type")]
	public class UpdateEmailType : Models.TypeModel, IReturn<Models.TypeModel> { }

	[Authenticate]
	[Route("/Messaging/EmailType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific email type from the system [Soft-Delete]")]
	public class DeactivateEmailType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific email type from the system [Soft-Delete]")]
	public class DeactivateEmailTypeByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific email type from the system [Restore from Soft-Delete]")]
	public class ReactivateEmailType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific email type from the system [Restore from Soft-Delete]")]
	public class ReactivateEmailTypeByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailType/{ID}/Delete", "POST", Summary = "Removes a specific email type from the system [Hard-Delete]")]
	public class DeleteEmailType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailType/{Key}/Delete/Key", "POST", Summary = "Removed a specific email type from the system [Hard-Delete]")]
	public class DeleteEmailTypeByKey : ImplementsKey, IReturn<bool> { }

	public class EmailTypeService : MileTroServiceBase
	{
		/// <summary>
		/// Runs the workflow search, then copies the page of results and its stats into a new
		/// wrapper, passing asListing through unchanged.
		/// </summary>
		private EmailTypePagedResults GetPagedResults(Models.TypeSearchModel request, bool asListing)
		{
			var paged = new EmailTypePagedResults();

			// get all data
			int totalPages;
			int totalCount;
			// Search fills totalPages and totalCount through out parameters while returning this
			// page's records, which are then cast one by one to the type model.
			paged.Results = Workflows.EmailTypes.Search(request, asListing, out totalPages, out totalCount).Cast<Models.TypeModel>().ToList();

			// get the summary stats
			paged.CurrentCount = paged.Results.Count;
			// When the request has no Paging, the page is reported as 1. When Paging.StartIndex is
			// 3, it is reported as 3, taken as given without conversion.
			paged.CurrentPage = request.Paging?.StartIndex ?? 1;
			paged.TotalPages = totalPages;
			paged.TotalCount = totalCount;
			return paged;
		}

		public EmailTypePagedResults Any(GetEmailTypes request)
		{
			return GetPagedResults(request, false);
		}

		public EmailTypePagedResults Any(GetEmailTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public Models.TypeModel Any(GetEmailType request)
		{
			return (Models.TypeModel)Workflows.EmailTypes.Get(request.ID);
		}

		public Models.TypeModel Any(GetEmailTypeByKey request)
		{
			return (Models.TypeModel)Workflows.EmailTypes.Get(request.Key);
		}

		public int? Any(CheckEmailTypeExistsByKey request)
		{
			return Workflows.EmailTypes.CheckExistsByKey(request.Key);
		}

		public Models.TypeModel Any(CreateEmailType request)
		{
			return (Models.TypeModel)Workflows.EmailTypes.Create(request);
		}

		public Models.TypeModel Any(UpdateEmailType request)
		{
			return (Models.TypeModel)Workflows.EmailTypes.Update(request);
		}

		/// <summary>
		/// The ID and Key variants of deactivate, reactivate and delete differ only in which
		/// identifier overload of the workflow they call.
		/// </summary>
		public bool Any(DeactivateEmailType request)
		{
			return Workflows.EmailTypes.Deactivate(request.ID);
		}

		public bool Any(DeactivateEmailTypeByKey request)
		{
			return Workflows.EmailTypes.Deactivate(request.Key);
		}

		public bool Any(ReactivateEmailType request)
		{
			return Workflows.EmailTypes.Reactivate(request.ID);
		}

		public bool Any(ReactivateEmailTypeByKey request)
		{
			return Workflows.EmailTypes.Reactivate(request.Key);
		}

		public bool Any(DeleteEmailType request)
		{
			return Workflows.EmailTypes.Delete(request.ID);
		}

		/// <summary>
		/// Uses the key overload of Delete, so the key from the route path is what identifies the
		/// record to remove.
		/// </summary>
		public bool Any(DeleteEmailTypeByKey request)
		{
			return Workflows.EmailTypes.Delete(request.Key);
		}
	}
}
