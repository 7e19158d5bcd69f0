namespace MileTro.Framework.Purchasing
{
	using System.Collections.Generic;
	using System.Linq;
	using Interfaces.Models;
	using Models;
	using ServiceStack;

	/// <summary>
	/// Use to get a list of purchase order types
	/// </summary>
	[Route("/Purchasing/PurchaseOrderTypes/", "GET", Summary = "Use to get a list of purchase order types")]
	public class GetPurchaseOrderTypes : TypeSearchModel, IReturn<PurchaseOrderTypePagedResults>
	{
	}

	/// <summary>
	/// Use to get a list of purchase order types as a listing
	/// </summary>
	[Route("/Purchasing/PurchaseOrderTypes/Listing", "GET", Summary = "Use to get a list of purchase order types as a listing only (for dropdowns)")]
	public class GetPurchaseOrderTypesAsListing : TypeSearchModel, IReturn<PurchaseOrderTypePagedResults>
	{
	}

	/// <summary>
	/// Use to get a list of purchase order types.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Purchasing/PurchaseOrderTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetPurchaseOrderTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
	{
	}

	/// <summary>
	/// Use to get a specific purchase order type
	/// </summary>
	[Route("/Purchasing/PurchaseOrderType/{ID}", "GET", Summary = "Use to get a specific purchase order type")]
	public class GetPurchaseOrderType : ImplementsID, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Use to get a specific purchase order type by the custom key
	/// </summary>
	[Route("/Purchasing/PurchaseOrderType/{Key}/Key", "GET", Summary = "Use to get a specific purchase order type by the custom key")]
	public class GetPurchaseOrderTypeByKey : ImplementsKey, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Use to check if a custom key exists in the system (returns id of a qualifying entity if so).
	/// </summary>
	[Route("/Purchasing/PurchaseOrderType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckPurchaseOrderTypeExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// Use to create a purchase order type
	/// </summary>
	[Authenticate]
	[Route("/Purchasing/PurchaseOrderType/Create", "POST", Summary = "Use to create a new purchase order type")]
	public class CreatePurchaseOrderType : TypeModel, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Use to update a purchase order type
	/// </summary>
	[Authenticate]
	[Route("/Purchasing/PurchaseOrderType/{ID}", "POST", Summary = "Use to create a new purchase order type")]
	public class UpdatePurchaseOrderType : TypeModel, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Use to deactivate a purchase order type
	/// </summary>
	[Authenticate]
	[Route("/Purchasing/PurchaseOrderType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific purchase order type from the system [Soft-Delete]")]
	public class DeactivatePurchaseOrderType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Use to deactivate a purchase order type
	/// </summary>
	[Authenticate]
	[Route("/Purchasing/PurchaseOrderType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific purchase order type from the system [Soft-Delete]")]
	public class DeactivatePurchaseOrderTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Use to reactivate a purchase order type
	/// </summary>
	[Authenticate]
	[Route("/Purchasing/PurchaseOrderType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific purchase order type from the system [Restore from Soft-Delete]")]
	public class ReactivatePurchaseOrderType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Use to reactivate a purchase order type by key
	/// </summary>
	[Authenticate]
	[Route("/Purchasing/PurchaseOrderType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific purchase order type from the system [Restore from Soft-Delete]")]
	public class ReactivatePurchaseOrderTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Use to delete a purchase order type
	/// </summary>
	[Authenticate]
	[Route("/Purchasing/PurchaseOrderType/{ID}/Delete", "POST", Summary = "Removes a specific purchase order type from the system [Hard-Delete]")]
	public class DeletePurchaseOrderType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Use to delete a purchase order type
	/// </summary>
	[Authenticate]
	[Route("/Purchasing/PurchaseOrderType/{Key}/Delete/Key", "POST", Summary = "Removed a specific purchase order type from the system [Hard-Delete]")]
	public class DeletePurchaseOrderTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Composite model for PagedResults.
	/// </summary>
	public class PurchaseOrderTypePagedResults : PagedResults<TypeModel>
	{
	}

	public class PurchaseOrderTypeService : MileTroServiceBase
	{
		/// <summary>
		/// Returns the results of the paged search.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <param name="asListing"></param>
		/// <returns></returns>
		private PurchaseOrderTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var response = new PurchaseOrderTypePagedResults
			{
				Results = Workflows.PurchaseOrderTypes.Search(request, asListing, out var returnedTotalPages, out var returnedTotalResults).Cast<TypeModel>().ToList(),
				CurrentPage = request.Paging?.StartIndex ?? 1,
				TotalPages = returnedTotalPages,
				TotalCount = returnedTotalResults,
			};
			response.CurrentCount = response.Results.Count;

			return response;
		}

		/// <summary>
		/// Use to get a list of purchase order types.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PurchaseOrderTypePagedResults Any(GetPurchaseOrderTypes request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Use to get a list of purchase order types as a dropdown-appropriate list.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PurchaseOrderTypePagedResults Any(GetPurchaseOrderTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// Use to get a specific purchase order type.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public TypeModel Any(GetPurchaseOrderType request)
		{
			var data = Workflows.PurchaseOrderTypes.Get(request.ID);

			return (TypeModel)data;
		}

		/// <summary>
		/// Use to get a specific purchase order type.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public TypeModel Any(GetPurchaseOrderTypeByKey request)
		{
			var data = Workflows.PurchaseOrderTypes.Get(request.Key);

			return (TypeModel)data;
		}

		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public int? Any(CheckPurchaseOrderTypeExistsByKey request)
		{
			var id = Workflows.PurchaseOrderTypes.CheckExistsByKey(request.Key);

			return id;
		}

		/// <summary>
		/// Use to create a purchase order type
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public TypeModel Any(CreatePurchaseOrderType request)
		{
			var response = Workflows.PurchaseOrderTypes.Create(request);

			return (TypeModel)response;
		}

		/// <summary>
		/// Use to update a purchase order type.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public TypeModel Any(UpdatePurchaseOrderType request)
		{
			var response = Workflows.PurchaseOrderTypes.Update(request);

			return (TypeModel)response;
		}

		/// <summary>
		/// Deactivate a specific purchase order type from the system (soft-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(DeactivatePurchaseOrderType request)
		{
			var response = Workflows.PurchaseOrderTypes.Deactivate(request.ID);

			return response;
		}

		/// <summary>
		/// Deactivate a specific purchase order type from the system (soft-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(DeactivatePurchaseOrderTypeByKey request)
		{
			var response = Workflows.PurchaseOrderTypes.Deactivate(request.Key);

			return response;
		}

		/// <summary>
		/// Reactivate a specific purchase order type from the system (restore from soft-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(ReactivatePurchaseOrderType request)
		{
			var response = Workflows.PurchaseOrderTypes.Reactivate(request.ID);

			return response;
		}

		/// <summary>
		/// Reactivate a specific purchase order type from the system (restore from soft-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(ReactivatePurchaseOrderTypeByKey request)
		{
			var response = Workflows.PurchaseOrderTypes.Reactivate(request.Key);

			return response;
		}

		/// <summary>
		/// Removes a specific purchase order type from the system (hard-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(DeletePurchaseOrderType request)
		{
			var response = Workflows.PurchaseOrderTypes.Delete(request.ID);

			return response;
		}

		/// <summary>
		/// Removed a specific purchase order type from the system (hard-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(DeletePurchaseOrderTypeByKey request)
		{
			var response = Workflows.PurchaseOrderTypes.Delete(request.Key);

			return response;
		}
	}
}
