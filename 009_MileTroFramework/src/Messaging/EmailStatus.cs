/*
 * Publishes email statuses through ServiceStack routes and EmailStatusService handlers, which
 * forward each request to Workflows.EmailStatuses. Reads need no authentication, while create,
 * update, deactivate, reactivate and delete carry [Authenticate], and the ForConnect list needs a
 * specific named auth provider. Both list endpoints share the private GetPagedResults helper,
 * which runs the workflow search and fills the paging counts from its out values. Single-item
 * handlers cast the workflow's result to StatusModel.
 */
using ServiceStack;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Framework.Messaging
{
	#region Data Access

	[Route("/Messaging/EmailStatuses/", "GET", Summary = "Use to get a list of email statuses")]
	public class GetEmailStatuses : StatusSearchModel, IReturn<EmailStatusPagedResults> { }

	[Route("/Messaging/EmailStatuses/Listing", "GET", Summary = "Use to get a list of email statuses as a listing only (for dropdowns)")]
	public class GetEmailStatusesAsListing : StatusSearchModel, IReturn<EmailStatusPagedResults> { }

	/// <summary>
	/// Only sessions authenticated through the provider named in the attribute may call this route.
	/// It answers with a plain list of StatusModel rather than a paged wrapper.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Messaging/EmailStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetEmailStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>> { }

	[Route("/Messaging/EmailStatus/{ID}", "GET", Summary = "Use to get a specific email status")]
	public class GetEmailStatus : ImplementsID, IReturn<StatusModel> { }

	[Route("/Messaging/EmailStatus/{Key}/Key", "GET", Summary = "Use to get a specific email status by the custom key")]
	public class GetEmailStatusByKey : ImplementsKey, IReturn<StatusModel> { }

	/// <summary>
	/// The int? response lets a caller test for a key without fetching the whole status.
	/// </summary>
	[Route("/Messaging/EmailStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckEmailStatusExistsByKey : ImplementsKey, IReturn<int?> { }

	#endregion

	#region CrUD

	[Authenticate]
	[Route("/Messaging/EmailStatus/Create", "POST", Summary = "Use to create a new email status")]
	public class CreateEmailStatus : StatusModel, IReturn<StatusModel> { }

	[Authenticate]
	[Route("/Messaging/EmailStatus/{ID}", "POST", Summary = "Use to create a new email status")]
	public class UpdateEmailStatus : StatusModel, IReturn<StatusModel> { }

	[Authenticate]
	[Route("/Messaging/EmailStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific email status from the system [Soft-Delete]")]
	public class DeactivateEmailStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific email status from the system [Soft-Delete]")]
	public class DeactivateEmailStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific email status from the system [Restore from Soft-Delete]")]
	public class ReactivateEmailStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific email status from the system [Restore from Soft-Delete]")]
	public class ReactivateEmailStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailStatus/{ID}/Delete", "POST", Summary = "Removes a specific email status from the system [Hard-Delete]")]
	public class DeleteEmailStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific email status from the system [Hard-Delete]")]
	public class DeleteEmailStatusByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	/// <summary>
	/// A concrete subclass of PagedResults&lt;StatusModel&gt;, so the list request classes can name
	/// a non-generic response type in IReturn.
	/// </summary>
	public class EmailStatusPagedResults : PagedResults<StatusModel> { }

	public class EmailStatusService : MileTroServiceBase
	{
		/// <summary>
		/// Helper routine
		/// </summary>
		private EmailStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var response = new EmailStatusPagedResults();
			int pages;
			int records;
			// Search returns the page's items and reports the total pages and total matching
			// records through out parameters. ToList materialises the page so its Count can be
			// read, and Cast throws InvalidCastException on any item that is not a StatusModel.
			response.Results = Workflows.EmailStatuses
				.Search(
					search: request,
					asListing: asListing,
					totalPages: out pages,
					totalCount: out records)
				.Cast<StatusModel>()
				.ToList();
			// Results must be assigned first because CurrentCount reads its Count. For example, a
			// page of 10 items out of 57 matches gives CurrentCount 10 and TotalCount 57.
			response.CurrentCount = response.Results.Count;
			// Falls back to 1 when Paging is null or StartIndex has no value. A StartIndex of 3 is
			// reported as page 3.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = pages;
			response.TotalCount = records;
			return response;
		}

		#region Get

		public EmailStatusPagedResults Any(GetEmailStatuses request)
		{
			// The false flag requests full records, while the listing handler passes true for the
			// dropdown form.
			return GetPagedResults(request, false);
		}

		public EmailStatusPagedResults Any(GetEmailStatusesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public StatusModel Any(GetEmailStatus request)
		{
			// A null result from the workflow stays null, but any other type that is not a
			// StatusModel fails the cast.
			return (StatusModel)Workflows.EmailStatuses.Get(request.ID);
		}

		public StatusModel Any(GetEmailStatusByKey request)
		{
			return (StatusModel)Workflows.EmailStatuses.Get(request.Key);
		}

		public int? Any(CheckEmailStatusExistsByKey request)
		{
			return Workflows.EmailStatuses.CheckExistsByKey(request.Key);
		}
		#endregion

		#region CrUD

		public StatusModel Any(CreateEmailStatus request)
		{
			return (StatusModel)Workflows.EmailStatuses.Create(request);
		}

		public StatusModel Any(UpdateEmailStatus request)
		{
			return (StatusModel)Workflows.EmailStatuses.Update(request);
		}

		public bool Any(DeactivateEmailStatus request)
		{
			return Workflows.EmailStatuses.Deactivate(request.ID);
		}

		public bool Any(DeactivateEmailStatusByKey request)
		{
			return Workflows.EmailStatuses.Deactivate(request.Key);
		}

		public bool Any(ReactivateEmailStatus request)
		{
			// The ID and Key variants call the same workflow method name, and overload resolution
			// chooses between them by the argument's type.
			return Workflows.EmailStatuses.Reactivate(request.ID);
		}

		public bool Any(ReactivateEmailStatusByKey request)
		{
			return Workflows.EmailStatuses.Reactivate(request.Key);
		}

		public bool Any(DeleteEmailStatus request)
		{
			return Workflows.EmailStatuses.Delete(request.ID);
		}

		public bool Any(DeleteEmailStatusByKey request)
		{
			return Workflows.EmailStatuses.Delete(request.Key);
		}

		#endregion
	}
}
