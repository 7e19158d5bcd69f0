/*
 * Exposes sales quote types over HTTP in the same way as the status services. Each request DTO
 * inherits TypeModel, TypeSearchModel, ImplementsID or ImplementsKey and is dispatched by type to
 * a matching Any overload in SalesQuoteTypeService. Every handler hands its work to
 * Workflows.SalesQuoteTypes and casts or wraps the result. The full search and the dropdown
 * listing both go through one paging helper that differs only by a flag.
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
	/// Has no Authenticate attribute, unlike the write operations declared later in this file.
	/// </summary>
	[Route("/Quoting/SalesQuoteTypes/", "GET", Summary = "Use to get a list of sales quote types")]
	public class GetSalesQuoteTypes : TypeSearchModel, IReturn<SalesQuoteTypePagedResults> { }

	[Route("/Quoting/SalesQuoteTypes/Listing", "GET", Summary = "Use to get a list of sales quote types as a listing only (for dropdowns)")]
	public class GetSalesQuoteTypesAsListing : TypeSearchModel, IReturn<SalesQuoteTypePagedResults> { }

    /// <summary>
    /// The named provider restricts this route to sessions authenticated through that provider. The
    /// response is a bare List of TypeModel with no paging fields.
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Quoting/SalesQuoteTypes/ForConnect", "POST", Summary = "Get All Accounts")]
    public class GetSalesQuoteTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>> { }

	#endregion

	#region Get By ID or Key

	[Route("/Quoting/SalesQuoteType/{ID}", "GET", Summary = "Use to get a specific sales quote type")]
	public class GetSalesQuoteType : ImplementsID, IReturn<TypeModel> { }

	/// <summary>
	/// Resolves by the custom key rather than the numeric ID; the trailing /Key segment keeps the
	/// path distinct from the ID route.
	/// </summary>
	[Route("/Quoting/SalesQuoteType/{Key}/Key", "GET", Summary = "Use to get a specific sales quote type by the custom key")]
	public class GetSalesQuoteTypeByKey : ImplementsKey, IReturn<TypeModel> { }

	/// <summary>
	/// A nullable return lets a missing key come back as null instead of a default ID.
	/// </summary>
	[Route("/Quoting/SalesQuoteType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesQuoteTypeExistsByKey : ImplementsKey, IReturn<int?> { };

	#endregion

	#region Create

	/// <summary>
	/// The request body is a full TypeModel and is handed straight to the workflow's Create.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteType/Create", "POST", Summary = "Use to create a new sales quote type")]
	public class CreateSalesQuoteType : TypeModel, IReturn<TypeModel> { }

	#endregion

	#region Update

	/// <summary>
	/// Shares /Quoting/SalesQuoteType/{ID} with the GET route above; only the POST verb separates
	/// the update from the lookup.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteType/{ID}", "POST", Summary = "Use to create a new sales quote type")]
	public class UpdateSalesQuoteType : TypeModel, IReturn<TypeModel> { }

	#endregion

	#region Deactivate

	/// <summary>
	/// Soft delete, which the Reactivate routes below reverse; the response is the workflow's bool
	/// result.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales quote type from the system [Soft-Delete]")]
	public class DeactivateSalesQuoteType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales quote type from the system [Soft-Delete]")]
	public class DeactivateSalesQuoteTypeByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales quote type from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesQuoteType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales quote type from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesQuoteTypeByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	#region Delete

	/// <summary>
	/// A hard delete per its summary, unlike the reversible Deactivate routes.
	/// </summary>
	[Authenticate]
	[Route("/Quoting/SalesQuoteType/{ID}/Delete", "POST", Summary = "Removes a specific sales quote type from the system [Hard-Delete]")]
	public class DeleteSalesQuoteType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Quoting/SalesQuoteType/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales quote type from the system [Hard-Delete]")]
	public class DeleteSalesQuoteTypeByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	#region Results

	/// <summary>
	/// A concrete subclass of the generic PagedResults, so IReturn and serialization have a named
	/// type to use.
	/// </summary>
	public class SalesQuoteTypePagedResults : PagedResults<TypeModel> { }

	public class SalesQuoteTypeService : MileTroServiceBase
	{
		/// <summary>
		/// Search returns the page's items and reports the page and row totals through out
		/// parameters. Each item is cast to TypeModel, so a differently typed item throws when
		/// ToList runs. CurrentCount counts only the returned page; for example, 5 rows returned
		/// out of 23 matches gives CurrentCount 5 and TotalCount 23.
		/// </summary>
		private SalesQuoteTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var response = new SalesQuoteTypePagedResults();
			int totalPages;
			int totalCount;
			response.Results = Workflows.SalesQuoteTypes.Search(request, asListing, out totalPages, out totalCount).Cast<TypeModel>().ToList();
			response.CurrentCount = response.Results.Count;
			// With no Paging supplied, the null-conditional yields null and CurrentPage defaults
			// to 1.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;
			return response;
		}

		public SalesQuoteTypePagedResults Any(GetSalesQuoteTypes request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// True here makes the workflow return the listing form used for dropdowns; the full search
		/// above passes false.
		/// </summary>
		public SalesQuoteTypePagedResults Any(GetSalesQuoteTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public TypeModel Any(GetSalesQuoteType request)
		{
			// A null from the workflow passes through the cast as null, while an object of another
			// type throws InvalidCastException.
			return (TypeModel)Workflows.SalesQuoteTypes.Get(request.ID);
		}

		public TypeModel Any(GetSalesQuoteTypeByKey request)
		{
			return (TypeModel)Workflows.SalesQuoteTypes.Get(request.Key);
		}

		public int? Any(CheckSalesQuoteTypeExistsByKey request)
		{
			// Forwards the workflow's nullable result: an ID when the key exists, otherwise null.
			return Workflows.SalesQuoteTypes.CheckExistsByKey(request.Key);
		}

		public TypeModel Any(CreateSalesQuoteType request)
		{
			return (TypeModel)Workflows.SalesQuoteTypes.Create(request);
		}

		public TypeModel Any(UpdateSalesQuoteType request)
		{
			// The {ID} from the path is bound onto the inherited TypeModel, so Update receives
			// both the ID and the new field values in one object.
			return (TypeModel)Workflows.SalesQuoteTypes.Update(request);
		}

		public bool Any(DeactivateSalesQuoteType request)
		{
			return Workflows.SalesQuoteTypes.Deactivate(request.ID);
		}

		public bool Any(DeactivateSalesQuoteTypeByKey request)
		{
			// Uses the Key overload of the workflow's Deactivate; the ID handler above uses the
			// int overload.
			return Workflows.SalesQuoteTypes.Deactivate(request.Key);
		}

		public bool Any(ReactivateSalesQuoteType request)
		{
			return Workflows.SalesQuoteTypes.Reactivate(request.ID);
		}

		public bool Any(ReactivateSalesQuoteTypeByKey request)
		{
			return Workflows.SalesQuoteTypes.Reactivate(request.Key);
		}

		public bool Any(DeleteSalesQuoteType request)
		{
			// Hard delete by ID; the next handler does the same by key.
			return Workflows.SalesQuoteTypes.Delete(request.ID);
		}

		public bool Any(DeleteSalesQuoteTypeByKey request)
		{
			return Workflows.SalesQuoteTypes.Delete(request.Key);
		}
	}

	#endregion
}
