/*
 * Exposes price points over HTTP. The request DTOs bind routes and verbs, and PricePointService
 * answers each one by forwarding it to Workflows.PricePoints and, where a model comes back,
 * casting it to PricePointModel. Both search routes go through one paging helper and differ only
 * in the asListing flag passed to the search. Single-record operations come in ID and Key forms
 * that call the matching workflow overload. Write routes need an authenticated session.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Pricing
{
	#region Services

	[Route("/Pricing/PricePoints/", "GET", Summary = @"Use to get a list of price points")]
	public class GetPricePoints : PricePointSearchModel, IReturn<PricePointPagedResults>
	{
	}

	[Route("/Pricing/PricePoints/Listing", "GET", Summary = @"Use to get a list of price points as a listing only (for dropdowns)")]
	public class GetPricePointsAsListing : PricePointSearchModel, IReturn<PricePointPagedResults>
	{
	}

	/// <summary>
	/// This requires the named credentials provider, and its reply is a plain list of
	/// PricePointModel rather than a PricePointPagedResults.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Pricing/PricePoints/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetPricePointsForConnect : PricePointSearchModel, IReturn<List<PricePointModel>>
	{
	}

	[Route("/Pricing/PricePoint/{ID}", "GET", Summary = @"Use to get a specific price point")]
	public class GetPricePoint : ImplementsID, IReturn<PricePointModel>
	{
	}

	[Route("/Pricing/PricePoint/{Key}/Key", "GET", Summary = @"Use to get a specific price point by the custom key")]
	public class GetPricePointByKey : ImplementsKey, IReturn<PricePointModel>
	{
	}

	[Route("/Pricing/Exists/{Key}", "POST", Summary = @"Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckPricePointExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	[Authenticate]
	[Route("/Pricing/PricePoint/Create", "POST", Summary = @"Use to create a new price point")]
	public class CreatePricePoint : PricePointModel, IReturn<PricePointModel>
	{
	}

	/// <summary>
	/// This is a POST on the same path that GetPricePoint serves with GET, so the verb alone
	/// separates update from read.
	/// </summary>
	[Authenticate]
	[Route("/Pricing/PricePoint/{ID}", "POST", Summary = @"Use to create a new price point")]
	public class UpdatePricePoint : PricePointModel, IReturn<PricePointModel>
	{
	}

	[Authenticate]
	[Route("/Pricing/PricePoint/{ID}/Deactivate", "POST", Summary = @"Deactivate a specific price point from the system [Soft-Delete]")]
	public class DeactivatePricePoint : ImplementsID, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Pricing/PricePoint/{Key}/Deactivate/Key", "POST", Summary = @"Deactivate a specific price point from the system [Soft-Delete]")]
	public class DeactivatePricePointByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Pricing/PricePoint/{ID}/Reactivate", "POST", Summary = @"Reactivate a specific price point from the system [Restore from Soft-Delete]")]
	public class ReactivatePricePoint : ImplementsID, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Pricing/PricePoint/{Key}/Reactivate/Key", "POST", Summary = @"Reactivate a specific price point from the system [Restore from Soft-Delete]")]
	public class ReactivatePricePointByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Pricing/PricePoint/{ID}/Delete", "POST", Summary = @"Removes a specific price point from the system [Hard-Delete]")]
	public class DeletePricePoint : ImplementsID, IReturn<bool>
	{
	}	

	[Authenticate]
	[Route("/Pricing/PricePoint/{Key}/Delete/Key", "POST", Summary = @"Removed a specific price point from the system [Hard-Delete]")]
	public class DeletePricePointByKey : ImplementsKey, IReturn<bool>
	{
	}	

	#endregion Services

	#region Responses


	#endregion Responses

	#region Service Implementations

	/// <summary>
	/// ServiceStack picks the Any overload by the request DTO type, and the route attributes limit
	/// which verbs reach each one.
	/// </summary>
	public class PricePointService : MileTroServiceBase
	{
		/// <summary>
		/// Search returns the rows for the current page and reports the page total and match total
		/// through out parameters. Cast converts each row and throws InvalidCastException if any
		/// row is not a PricePointModel.
		/// </summary>
		private PricePointPagedResults GetPagedResults(PricePointSearchModel request, bool asListing)
		{
			var response = new PricePointPagedResults();
			int pages;
			int count;
			response.Results = Workflows
				.PricePoints
				.Search(request, asListing, out pages, out count)
				.Cast<PricePointModel>()
				.ToList();
			// CurrentCount counts only the rows on this page, while TotalPages and TotalCount are
			// taken from the search's out values.
			response.CurrentCount = response.Results.Count;
			// StartIndex is sent back as the page number. With no Paging object the
			// null-conditional gives null, so CurrentPage falls back to 1.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = pages;
			response.TotalCount = count;
			return response;
		}

		public PricePointPagedResults Any(GetPricePoints request)
		{
			return GetPagedResults(request, false);
		}

		public PricePointPagedResults Any(GetPricePointsAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// The direct cast throws if the workflow returns some other type, but a null result passes
		/// through as null.
		/// </summary>
		public PricePointModel Any(GetPricePoint request)
		{
			return (PricePointModel) Workflows.PricePoints.Get(request.ID);
		}

		public PricePointModel Any(GetPricePointByKey request)
		{
			return (PricePointModel) Workflows.PricePoints.Get(request.Key);
		}

		/// <summary>
		/// The workflow's nullable id is returned unchanged, so null reaches the caller for an
		/// unknown key.
		/// </summary>
		public int? Any(CheckPricePointExistsByKey request)
		{
			return Workflows.PricePoints.CheckExistsByKey(request.Key);
		}

		/// <summary>
		/// The request DTO inherits PricePointModel, so the DTO itself is handed to the workflow as
		/// the model to store.
		/// </summary>
		public PricePointModel Any(CreatePricePoint request)
		{
			return (PricePointModel) Workflows.PricePoints.Create(request);
		}

		public PricePointModel Any(UpdatePricePoint request)
		{
			return (PricePointModel) Workflows.PricePoints.Update(request);
		}

		/// <summary>
		/// Deactivate and Reactivate are the soft operations and Delete is the hard removal. Each
		/// returns the workflow's bool without change.
		/// </summary>
		public bool Any(DeactivatePricePoint request)
		{
			return Workflows.PricePoints.Deactivate(request.ID);
		}

		public bool Any(DeactivatePricePointByKey request)
		{
			return Workflows.PricePoints.Deactivate(request.Key);
		}

		public bool Any(ReactivatePricePoint request)
		{
			return Workflows.PricePoints.Reactivate(request.ID);
		}

		public bool Any(ReactivatePricePointByKey request)
		{
			return Workflows.PricePoints.Reactivate(request.Key);
		}

		public bool Any(DeletePricePoint request)
		{
			return Workflows.PricePoints.Delete(request.ID);
		}

		public bool Any(DeletePricePointByKey request)
		{
			return Workflows.PricePoints.Delete(request.Key);
		}
	}

	#endregion Service Implementations
}
