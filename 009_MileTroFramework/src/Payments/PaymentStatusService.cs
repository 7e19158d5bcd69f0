/*
 * Declares the ServiceStack routes for payment statuses and a service that forwards each request
 * to Workflows.PaymentStatuses. Reads by ID or key, by search or through the exists check are
 * open, while create, update, deactivate, reactivate and delete require an authenticated session.
 * Every change comes in two forms, one addressed by numeric ID and one by custom key. Search
 * requests go through GetPagedResults, which wraps the workflow's items and its out-parameter
 * totals in one PaymentStatusPagedResults response. Single-item handlers cast the workflow's
 * return to StatusModel, and the boolean and nullable-int handlers return the workflow value
 * unchanged.
 */
using System.Diagnostics.Contracts;
using System.Linq;
using ServiceStack;
using MileTro.Interfaces.Workflow;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Framework.Payments
{
	/// <summary>
	/// Payment Status Service
	/// </summary>
	[Route("/Payments/PaymentStatuses/", "GET", Summary = "Use to get a list of payment statuses")]
	public class GetPaymentStatuses : StatusSearchModel, IReturn<PaymentStatusPagedResults>
	{
	}

	[Route("/Payments/PaymentStatuses/Listing", "GET", Summary = "Use to get a list of payment statuses as a listing only (for dropdowns)")]
	public class GetPaymentStatusesAsListing : StatusSearchModel, IReturn<PaymentStatusPagedResults>
	{
	}

	/// <summary>
	/// Requires the named credentials auth provider instead of the default session check and is
	/// declared to return a plain list rather than paged results.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Payments/PaymentStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetPaymentStatusesForConnect : StatusSearchModel, IReturn<System.Collections.Generic.List<StatusModel>>
	{
	}

	[Route("/Payments/PaymentStatus/{ID}", "GET", Summary = "Use to get a specific payment status")]
	public class GetPaymentStatus : ImplementsID, IReturn<StatusModel>
	{
	}

	[Route("/Payments/PaymentStatus/{Key}/Key", "GET", Summary = "Use to get a specific payment status by the custom key")]
	public class GetPaymentStatusByKey : ImplementsKey, IReturn<StatusModel>
	{
	}

	/// <summary>
	/// Answers with the matching record's ID, or null when no status has this key.
	/// </summary>
	[Route("/Payments/PaymentStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckPaymentStatusExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentStatus/Create", "POST", Summary = "Use to create a new payment status")]
	public class CreatePaymentStatus : StatusModel, IReturn<StatusModel>
	{
	}

	/// <summary>
	/// Uses the same path as GetPaymentStatus and is told apart only by POST.
	/// </summary>
	[Authenticate]
	[Route("/Payments/PaymentStatus/{ID}", "POST", Summary = "Use to create a new payment status")]
	public class UpdatePaymentStatus : StatusModel, IReturn<StatusModel>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific payment status from the system [Soft-Delete]")]
	public class DeactivatePaymentStatus : ImplementsID, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific payment status from the system [Soft-Delete]")]
	public class DeactivatePaymentStatusByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific payment status from the system [Restore from Soft-Delete]")]
	public class ReactivatePaymentStatus : ImplementsID, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific payment status from the system [Restore from Soft-Delete]")]
	public class ReactivatePaymentStatusByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentStatus/{ID}/Delete", "POST", Summary = "Removes a specific payment status from the system [Hard-Delete]")]
	public class DeletePaymentStatus : ImplementsID, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific payment status from the system [Hard-Delete]")]
	public class DeletePaymentStatusByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Gives the generic paged result a concrete name so the routes can declare it in IReturn.
	/// </summary>
	public class PaymentStatusPagedResults : PagedResults<StatusModel>
	{
	}

	public class PaymentStatusService : MileTroServiceBase
	{
		/// <summary>
		/// Serves both search routes; asListing is the only thing that separates the full search
		/// from the dropdown listing.
		/// </summary>
		private PaymentStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var results = new PaymentStatusPagedResults();
			int totalPages, totalCount;
			// Search fills totalPages and totalCount through out parameters, and Cast throws
			// InvalidCastException if any returned item is not a StatusModel.
			results.Results = Workflows.PaymentStatuses.Search(request, asListing, out totalPages, out totalCount).Cast<StatusModel>().ToList();
			results.CurrentCount = results.Results.Count;
			// With no Paging on the request, CurrentPage falls back to 1; with Paging.StartIndex
			// of 3 it reports 3.
			results.CurrentPage = request.Paging?.StartIndex ?? 1; // either current, or index 0
			results.TotalPages = totalPages;
			results.TotalCount = totalCount;
			return results;
		}

		public PaymentStatusPagedResults Any(GetPaymentStatuses request)
		{
			return GetPagedResults(request, false);
		}

		public PaymentStatusPagedResults Any(GetPaymentStatusesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		// Get
		public StatusModel Any(GetPaymentStatus request)
		{
			var item = Workflows.PaymentStatuses.Get(request.ID);
			return (StatusModel)item;
		}

		public StatusModel Any(GetPaymentStatusByKey request)
		{
			var item = Workflows.PaymentStatuses.Get(request.Key);
			return (StatusModel)item;
		}

		/// <summary>
		/// The nullable ID is passed through unchanged, so a missing key reaches the caller as
		/// null.
		/// </summary>
		public int? Any(CheckPaymentStatusExistsByKey request)
		{
			var item = Workflows.PaymentStatuses.CheckExistsByKey(request.Key);
			return item;
		}

		// Create
		public StatusModel Any(CreatePaymentStatus request)
		{
			var item = Workflows.PaymentStatuses.Create(request);
			return (StatusModel)item;
		}

		// Update
		public StatusModel Any(UpdatePaymentStatus request)
		{
			var item = Workflows.PaymentStatuses.Update(request);
			return (StatusModel)item;
		}

		// Deactivate
		public bool Any(DeactivatePaymentStatus request)
		{
			// The workflow's boolean is returned as is; this handler adds no check of its own.
			var item = Workflows.PaymentStatuses.Deactivate(request.ID);
			return item;
		}

		public bool Any(DeactivatePaymentStatusByKey request)
		{
			var item = Workflows.PaymentStatuses.Deactivate(request.Key);
			return item;
		}

		// Reactivate
		public bool Any(ReactivatePaymentStatus request)
		{
			var item = Workflows.PaymentStatuses.Reactivate(request.ID);
			return item;
		}

		public bool Any(ReactivatePaymentStatusByKey request)
		{
			var item = Workflows.PaymentStatuses.Reactivate(request.Key);
			return item;
		}

		// Delete
		public bool Any(DeletePaymentStatus request)
		{
			// Unlike Deactivate, this calls the workflow's Delete, the hard-delete path named in
			// the route summary.
			var item = Workflows.PaymentStatuses.Delete(request.ID);
			return item;
		}

		public bool Any(DeletePaymentStatusByKey request)
		{
			var item = Workflows.PaymentStatuses.Delete(request.Key);
			return item;
		}
	}
}
