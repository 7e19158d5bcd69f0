/*
 * Exposes sales quote item statuses over HTTP. Each request DTO below carries a route and takes
 * its fields from a shared model or search model, and ServiceStack sends it to the Any overload in
 * SalesQuoteItemStatusService whose parameter type matches. Every handler forwards to
 * Workflows.SalesQuoteItemStatuses, so validation and storage happen there. This layer adds only
 * routes, authentication attributes and the paged response shape. The full search and the dropdown
 * listing share one private helper and differ only in the asListing flag it passes on.
 */
using MileTro.Models;
using ServiceStack;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;

namespace MileTro.Framework.Quoting
{
	#region Get

	/// <summary>
	/// Has no Authenticate attribute of its own, unlike the create, update, deactivate and delete
	/// DTOs further down.
	/// </summary>
	[Route("/Quoting/SalesQuoteItemStatuses/", "GET", Summary = "Use to get a list of sales quote item statuses")]
	public class GetSalesQuoteItemStatuses : StatusSearchModel, IReturn<SalesQuoteItemStatusPagedResults> { }

	[Route("/Quoting/SalesQuoteItemStatuses/Listing", "GET", Summary = "Use to get a list of sales quote item statuses as a listing only (for dropdowns)")]
	public class GetSalesQuoteItemStatusesAsListing : StatusSearchModel, IReturn<SalesQuoteItemStatusPagedResults> { }

	/// <summary>
	/// The provider name given to Authenticate limits this route to sessions signed in through that
	/// provider. It returns a plain list instead of the paged wrapper.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Quoting/SalesQuoteItemStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetSalesQuoteItemStatusesForConnect : StatusSearchModel, IReturn<System.Collections.Generic.List<StatusModel>> { }

	#endregion

	#region Get By ID or Key

	/// <summary>
	/// The ID and Key variants reach workflow methods of the same name, and the overload is chosen
	/// by the type of identifier passed.
	/// </summary>
	[Route("/Quoting/SalesQuoteItemStatus/{ID}", "GET", Summary = "Use to get a specific sales quote item status")]
	public class GetSalesQuoteItemStatus : ImplementsID, IReturn<StatusModel> { }

	[Route("/Quoting/SalesQuoteItemStatus/{Key}/Key", "GET", Summary = "Use to get a specific sales quote item status by the custom key")]
	public class GetSalesQuoteItemStatusByKey : ImplementsKey, IReturn<StatusModel> { }

	/// <summary>
	/// A nullable int return lets a missing key come back as null, distinct from any real ID.
	/// </summary>
	[Route("/Quoting/SalesQuoteItemStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesQuoteItemStatusExistsByKey : ImplementsKey, IReturn<int?> { };

	#endregion

	#region Create

	/// <summary>
	/// Inherits every StatusModel field, so the request body is itself the new record and goes to
	/// the workflow's Create unchanged.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/Create", "POST", Summary = "Use to create a new sales quote item status")]
	public class CreateSalesQuoteItemStatus : StatusModel, IReturn<StatusModel> { }

	#endregion

	#region Update

	/// <summary>
	/// Shares its path with GetSalesQuoteItemStatus, and ServiceStack tells the two apart only by
	/// verb (POST here, GET there), so the verbs must stay different.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{ID}", "POST", Summary = "Use to create a new sales quote item status")]
	public class UpdateSalesQuoteItemStatus : StatusModel, IReturn<StatusModel> { }

	#endregion

	#region Deactivate

	/// <summary>
	/// The bool response is whatever the workflow's Deactivate returns. The Reactivate routes below
	/// undo this soft delete.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales quote item status from the system [Soft-Delete]")]
	public class DeactivateSalesQuoteItemStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales quote item status from the system [Soft-Delete]")]
	public class DeactivateSalesQuoteItemStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales quote item status from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesQuoteItemStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales quote item status from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesQuoteItemStatusByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	#region Delete

	/// <summary>
	/// Marked as a hard delete in its summary, in contrast to the reversible Deactivate routes
	/// above.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{ID}/Delete", "POST", Summary = "Removes a specific sales quote item status from the system [Hard-Delete]")]
	public class DeleteSalesQuoteItemStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales quote item status from the system [Hard-Delete]")]
	public class DeleteSalesQuoteItemStatusByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	#region Results

	/// <summary>
	/// A closed generic subclass gives IReturn and the serializer a concrete, named response type.
	/// </summary>
	public class SalesQuoteItemStatusPagedResults : PagedResults<StatusModel> { }

	public class SalesQuoteItemStatusService : MileTroServiceBase
	{
		/// <summary>
		/// Search returns one page of items and fills totalPages and totalCount through out
		/// parameters. Each item is then cast to StatusModel, and ToList throws
		/// InvalidCastException if the workflow yields any other type. CurrentCount counts only
		/// this page, while TotalCount comes from Search; for example, a page of 10 rows out of 45
		/// matches gives CurrentCount 10 and TotalCount 45.
		/// </summary>
		private SalesQuoteItemStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var response = new SalesQuoteItemStatusPagedResults();
			int totalPages;
			int totalCount;
			response.Results = Workflows.SalesQuoteItemStatuses.Search(request, asListing, out totalPages, out totalCount).Cast<StatusModel>().ToList();
			response.CurrentCount = response.Results.Count;
			// StartIndex is echoed back as the current page. When Paging is null, the
			// null-conditional yields null and the value falls back to 1.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;
			return response;
		}

		/// <summary>
		/// Passing asListing false asks the workflow for full records; the listing handler below
		/// passes true.
		/// </summary>
		public SalesQuoteItemStatusPagedResults Any(GetSalesQuoteItemStatuses request)
		{
			return GetPagedResults(request, false);
		}

		public SalesQuoteItemStatusPagedResults Any(GetSalesQuoteItemStatusesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public StatusModel Any(GetSalesQuoteItemStatus request)
		{
			// If the workflow returns null, the explicit cast passes null through. An object that
			// is not a StatusModel throws InvalidCastException.
			return (StatusModel)Workflows.SalesQuoteItemStatuses.Get(request.ID);
		}

		public StatusModel Any(GetSalesQuoteItemStatusByKey request)
		{
			return (StatusModel)Workflows.SalesQuoteItemStatuses.Get(request.Key);
		}

		public int? Any(CheckSalesQuoteItemStatusExistsByKey request)
		{
			// Returns the workflow's result as is: the record's ID, or null when the key is
			// unknown.
			return Workflows.SalesQuoteItemStatuses.CheckExistsByKey(request.Key);
		}

		public StatusModel Any(CreateSalesQuoteItemStatus request)
		{
			return (StatusModel)Workflows.SalesQuoteItemStatuses.Create(request);
		}

		public StatusModel Any(UpdateSalesQuoteItemStatus request)
		{
			// The route's {ID} is bound onto the inherited model, so the whole request object, ID
			// included, goes to Update.
			return (StatusModel)Workflows.SalesQuoteItemStatuses.Update(request);
		}

		public bool Any(DeactivateSalesQuoteItemStatus request)
		{
			return Workflows.SalesQuoteItemStatuses.Deactivate(request.ID);
		}

		public bool Any(DeactivateSalesQuoteItemStatusByKey request)
		{
			// Same operation as the ID handler above, using the Key overload of the workflow's
			// Deactivate.
			return Workflows.SalesQuoteItemStatuses.Deactivate(request.Key);
		}

		public bool Any(ReactivateSalesQuoteItemStatus request)
		{
			return Workflows.SalesQuoteItemStatuses.Reactivate(request.ID);
		}

		public bool Any(ReactivateSalesQuoteItemStatusByKey request)
		{
			return Workflows.SalesQuoteItemStatuses.Reactivate(request.Key);
		}

		public bool Any(DeleteSalesQuoteItemStatus request)
		{
			// Hard delete by ID; the Key handler below calls the Key overload of the same workflow
			// method.
			return Workflows.SalesQuoteItemStatuses.Delete(request.ID);
		}

		public bool Any(DeleteSalesQuoteItemStatusByKey request)
		{
			return Workflows.SalesQuoteItemStatuses.Delete(request.Key);
		}
	}

	#endregion
}
