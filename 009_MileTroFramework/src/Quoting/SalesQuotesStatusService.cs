/*
 * Exposes sales quote statuses over HTTP. Request DTOs carry routes and inherit StatusModel,
 * StatusSearchModel, ImplementsID or ImplementsKey, and ServiceStack dispatches each one by type
 * to an Any overload in SalesQuoteStatusService. Every handler calls Workflows.SalesQuoteStatuses,
 * where the real work is done, and returns its result cast to StatusModel or wrapped in a paged
 * response. The search and the dropdown listing share one helper that differs only in the
 * asListing argument.
 */
using MileTro.Models;
using ServiceStack;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using System.Collections.Generic;

namespace MileTro.Framework.Quoting
{
	#region Get

	/// <summary>
	/// Has no Authenticate attribute, unlike the create, update, deactivate, reactivate and delete
	/// requests below.
	/// </summary>
	[Route("/Quoting/SalesQuoteStatuses/", "GET", Summary = "Use to get a list of sales quote statuses")]
	public class GetSalesQuoteStatuses : StatusSearchModel, IReturn<SalesQuoteStatusPagedResults> { }

	[Route("/Quoting/SalesQuoteStatuses/Listing", "GET", Summary = "Use to get a list of sales quote statuses as a listing only (for dropdowns)")]
	public class GetSalesQuoteStatusesAsListing : StatusSearchModel, IReturn<SalesQuoteStatusPagedResults> { }

    /// <summary>
    /// Authentication is tied to the named provider, so only sessions from that provider pass. The
    /// reply is a bare list with no paging totals.
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Quoting/SalesQuoteStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
    public class GetSalesQuoteStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>> { }

    #endregion

    #region Get By ID or Key

    [Route("/Quoting/SalesQuoteStatus/{ID}", "GET", Summary = "Use to get a specific sales quote status")]
	public class GetSalesQuoteStatus : ImplementsID, IReturn<StatusModel> { }

	/// <summary>
	/// The literal /Key suffix keeps this path from matching the ID route above.
	/// </summary>
	[Route("/Quoting/SalesQuoteStatus/{Key}/Key", "GET", Summary = "Use to get a specific sales quote status by the custom key")]
	public class GetSalesQuoteStatusByKey : ImplementsKey, IReturn<StatusModel> { }

	/// <summary>
	/// The nullable int return gives callers either the existing record's ID or null, in a single
	/// call.
	/// </summary>
	[Route("/Quoting/SalesQuoteStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesQuoteStatusExistsByKey : ImplementsKey, IReturn<int?> { };

	#endregion

	#region Create

	/// <summary>
	/// The body is a complete StatusModel and becomes the argument to the workflow's Create.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteStatus/Create", "POST", Summary = "Use to create a new sales quote status")]
	public class CreateSalesQuoteStatus : StatusModel, IReturn<StatusModel> { }

	#endregion

	#region Update

	/// <summary>
	/// Same path as GetSalesQuoteStatus; ServiceStack selects update or lookup only by POST versus
	/// GET.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteStatus/{ID}", "POST", Summary = "Use to create a new sales quote status")]
	public class UpdateSalesQuoteStatus : StatusModel, IReturn<StatusModel> { }

	#endregion

	#region Deactivate

	/// <summary>
	/// Soft delete, undone by the Reactivate routes; the response is the workflow's bool.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales quote status from the system [Soft-Delete]")]
	public class DeactivateSalesQuoteStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales quote status from the system [Soft-Delete]")]
	public class DeactivateSalesQuoteStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales quote status from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesQuoteStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales quote status from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesQuoteStatusByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	#region Delete

	/// <summary>
	/// Summarised as a hard delete, as opposed to the reversible Deactivate routes above.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteStatus/{ID}/Delete", "POST", Summary = "Removes a specific sales quote status from the system [Hard-Delete]")]
	public class DeleteSalesQuoteStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales quote status from the system [Hard-Delete]")]
	public class DeleteSalesQuoteStatusByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	#region Results

	/// <summary>
	/// Gives the generic PagedResults a concrete type name for IReturn declarations and
	/// serialization.
	/// </summary>
	public class SalesQuoteStatusPagedResults : PagedResults<StatusModel> { }

	public class SalesQuoteStatusService : MileTroServiceBase
	{
		/// <summary>
		/// Search returns one page and reports totalPages and totalCount through out parameters.
		/// Each returned item is cast to StatusModel, and ToList throws InvalidCastException on any
		/// other type. CurrentCount is the size of this page, not of the whole match set; for
		/// example, a final page of 3 rows out of 33 matches yields CurrentCount 3 and TotalCount
		/// 33.
		/// </summary>
		private SalesQuoteStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var response = new SalesQuoteStatusPagedResults();
			int totalPages;
			int totalCount;
			response.Results = Workflows.SalesQuoteStatuses.Search(request, asListing, out totalPages, out totalCount).Cast<StatusModel>().ToList();
			response.CurrentCount = response.Results.Count;
			// A null Paging makes the null-conditional produce null, and CurrentPage then defaults
			// to 1.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;
			return response;
		}

		public SalesQuoteStatusPagedResults Any(GetSalesQuoteStatuses request)
		{
			return GetPagedResults(request, false);
		}

		public SalesQuoteStatusPagedResults Any(GetSalesQuoteStatusesAsListing request)
		{
			// True selects the dropdown listing form in the workflow; the full search handler
			// passes false.
			return GetPagedResults(request, true);
		}

		public StatusModel Any(GetSalesQuoteStatus request)
		{
			// The cast lets a null result through as null but throws InvalidCastException for an
			// object that is not a StatusModel.
			return (StatusModel)Workflows.SalesQuoteStatuses.Get(request.ID);
		}

		public StatusModel Any(GetSalesQuoteStatusByKey request)
		{
			return (StatusModel)Workflows.SalesQuoteStatuses.Get(request.Key);
		}

		public int? Any(CheckSalesQuoteStatusExistsByKey request)
		{
			// Passes on the workflow's nullable ID: a value when the key exists, null when it does
			// not.
			return Workflows.SalesQuoteStatuses.CheckExistsByKey(request.Key);
		}

		public StatusModel Any(CreateSalesQuoteStatus request)
		{
			return (StatusModel)Workflows.SalesQuoteStatuses.Create(request);
		}

		public StatusModel Any(UpdateSalesQuoteStatus request)
		{
			// The route's {ID} is bound onto the inherited StatusModel, so Update receives the
			// target ID together with the new values.
			return (StatusModel)Workflows.SalesQuoteStatuses.Update(request);
		}

		public bool Any(DeactivateSalesQuoteStatus request)
		{
			return Workflows.SalesQuoteStatuses.Deactivate(request.ID);
		}

		public bool Any(DeactivateSalesQuoteStatusByKey request)
		{
			// The Key overload of the workflow's Deactivate; the handler above uses the ID
			// overload.
			return Workflows.SalesQuoteStatuses.Deactivate(request.Key);
		}

		public bool Any(ReactivateSalesQuoteStatus request)
		{
			return Workflows.SalesQuoteStatuses.Reactivate(request.ID);
		}

		public bool Any(ReactivateSalesQuoteStatusByKey request)
		{
			return Workflows.SalesQuoteStatuses.Reactivate(request.Key);
		}

		public bool Any(DeleteSalesQuoteStatus request)
		{
			// Hard delete by ID, with the following handler doing the same through the Key
			// overload.
			return Workflows.SalesQuoteStatuses.Delete(request.ID);
		}

		public bool Any(DeleteSalesQuoteStatusByKey request)
		{
			return Workflows.SalesQuoteStatuses.Delete(request.Key);
		}
	}

	#endregion
}
