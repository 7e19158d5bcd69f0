/*
 * Exposes cart types over ServiceStack as a paged list, a dropdown listing and a single lookup by
 * ID. CartTypeService routes them to Workflows.CartTypes, and both list forms share
 * GetPagedResults with only the asListing flag changed.
 */
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Service;
using System.Collections.Generic;
using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Shopping
{
	#region Request Models
	[Route("/Shopping/CartTypes/", "GET", Summary = "Use to get a list of cart types")]
	public class GetCartTypes : TypeSearchModel, IReturn<CartTypePagedResults>
	{
	}
	[Route("/Shopping/CartTypes/Listing", "GET", Summary = "Use to get a list of cart types as a listing only (for dropdowns)")]
	public class GetCartTypesAsListing : TypeSearchModel, IReturn<CartTypePagedResults>
	{
	}
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Shopping/CartTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetCartTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
	{
	}

	[Route("/Shopping/CartType/{ID}", "GET", Summary = "Use to get a specific cart type")]
	public class GetCartType : ImplementsID, IReturn<TypeModel>
	{
	}
	#endregion

	#region Response Models
	public class CartTypePagedResults : PagedResults<TypeModel>
	{
	}
	#endregion

	#region Services
	public class CartTypeService : MileTroServiceBase
    {
		#region Helpers
		/// <summary>
		/// Same paging envelope as for statuses: items, their count, the requested page (1 when
		/// Paging is null) and the totals from the out parameters.
		/// </summary>
		private CartTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var ret = new CartTypePagedResults();

			int totalPages;
			int totalCount;
			// Cast<TypeModel> throws if any search result is not a TypeModel.
			ret.Results = Workflows.CartTypes.Search(request, asListing, out totalPages, out totalCount).Cast<TypeModel>().ToList();
			ret.CurrentCount = ret.Results.Count;
			ret.CurrentPage = request.Paging?.StartIndex ?? 1;
			ret.TotalPages = totalPages;
			ret.TotalCount = totalCount;

			return ret;
		}
		#endregion

		public CartTypePagedResults Any(GetCartTypes request)
		{
			return GetPagedResults(request, false);
        }

		public CartTypePagedResults Any(GetCartTypesAsListing request)
		{
			return GetPagedResults(request, true);
        }

		public TypeModel Any(GetCartType request)
		{
			// Uses as rather than a cast, so a result that is not a TypeModel comes back as null
			// instead of throwing.
			return Workflows.CartTypes.Get(request.ID) as TypeModel;
		}
    }
    #endregion
}
