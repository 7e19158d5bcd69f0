namespace MileTro.Framework.Purchasing
{
	using System.Linq;
	using Interfaces.Models;
	using Models;
	using ServiceStack;

	/// <summary>
	/// Use to delete a status
	/// </summary>
	[Authenticate]
	[Route("/Purchasing/PurchaseOrderStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific purchase order status from the system [Hard-Delete]")]
	public class DeletePurchaseOrderStatusByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Composite model for PagedResults.
	/// </summary>
	public class PurchaseOrderStatusPagedResults : PagedResults<StatusModel>
	{
	}

	public class PurchaseOrderStatusService : MileTroServiceBase
	{
		/// <summary>
		/// Returns the results of the paged search.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <param name="asListing"></param>
		/// <returns></returns>
		private PurchaseOrderStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var response = new PurchaseOrderStatusPagedResults
			{
				Results = Workflows.PurchaseOrderStatuses.Search(request, asListing, out var returnedTotalPages, out var returnedTotalResults).Cast<StatusModel>().ToList(),
				CurrentPage = request.Paging?.StartIndex ?? 1,
				TotalPages = returnedTotalPages,
				TotalCount = returnedTotalResults,
			};
			response.CurrentCount = response.Results.Count;

			return response;
		}

		/// <summary>
		/// Use to get a list of statuses.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PurchaseOrderStatusPagedResults Any(GetPurchaseOrderStatuses request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Use to get a list of statuses as a dropdown-appropriate list.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PurchaseOrderStatusPagedResults Any(GetPurchaseOrderStatusesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// Use to get a specific status.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public StatusModel Any(GetPurchaseOrderStatus request)
		{
			var data = Workflows.PurchaseOrderStatuses.Get(request.ID);

			return (StatusModel)data;
		}

		/// <summary>
		/// Use to get a specific status.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public StatusModel Any(GetPurchaseOrderStatusByKey request)
		{
			var data = Workflows.PurchaseOrderStatuses.Get(request.Key);

			return (StatusModel)data;
		}

		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public int? Any(CheckPurchaseOrderStatusExistsByKey request)
		{
			var id = Workflows.PurchaseOrderStatuses.CheckExistsByKey(request.Key);

			return id;
		}

		/// <summary>
		/// Use to create a status
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public StatusModel Any(CreatePurchaseOrderStatus request)
		{
			var response = Workflows.PurchaseOrderStatuses.Create(request);

			return (StatusModel)response;
		}

		/// <summary>
		/// Use to update a status.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public StatusModel Any(UpdatePurchaseOrderStatus request)
		{
			var response = Workflows.PurchaseOrderStatuses.Update(request);

			return (StatusModel)response;
		}

		/// <summary>
		/// Deactivate a specific status from the system (soft-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(DeactivatePurchaseOrderStatus request)
		{
			var response = Workflows.PurchaseOrderStatuses.Deactivate(request.ID);

			return response;
		}

		/// <summary>
		/// Deactivate a specific status from the system (soft-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(DeactivatePurchaseOrderStatusByKey request)
		{
			var response = Workflows.PurchaseOrderStatuses.Deactivate(request.Key);

			return response;
		}

		/// <summary>
		/// Reactivate a specific status from the system (restore from soft-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(ReactivatePurchaseOrderStatus request)
		{
			var response = Workflows.PurchaseOrderStatuses.Reactivate(request.ID);

			return response;
		}

		/// <summary>
		/// Reactivate a specific status from the system (restore from soft-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(ReactivatePurchaseOrderStatusByKey request)
		{
			var response = Workflows.PurchaseOrderStatuses.Reactivate(request.Key);

			return response;
		}

		/// <summary>
		/// Removed a specific status from the system (hard-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(DeletePurchaseOrderStatus request)
		{
			var response = Workflows.PurchaseOrderStatuses.Delete(request.ID);

			return response;
		}

		/// <summary>
		/// Removed a specific status from the system (hard-delete).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(DeletePurchaseOrderStatusByKey request)
		{
			var response = Workflows.PurchaseOrderStatuses.Delete(request.Key);

			return response;
		}
	}
}
