using MileTro.Interfaces.Models;
using MileTro.Models;
using System.Linq;

namespace MileTro.Framework.Ordering
{
	/// <summary>
	/// SalesOrderItemStatus Service
	/// </summary>
	public class SalesOrderItemStatusService : MileTroServiceBase
	{
		#region helper class
		private SalesOrderItemStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var pagedResults = new SalesOrderItemStatusPagedResults();
			int totalPages;
			int totalCount;

			// fetch results
			pagedResults.Results = Workflows
				.SalesOrderItemStatuses
				.Search(request, asListing, out totalPages, out totalCount)
				.Cast<StatusModel>()
				.ToList();

			// create new paged results
			pagedResults.CurrentCount = pagedResults.Results.Count;
			pagedResults.CurrentPage = request.Paging?.StartIndex ?? 1;
			pagedResults.TotalPages = totalPages;
			pagedResults.TotalCount = totalCount;

			return pagedResults;
		}
		#endregion

		#region SearchMethods
		/// <summary>
		/// Use to get a list of sales order item statuses
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public SalesOrderItemStatusPagedResults Any(GetSalesOrderItemStatuses request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Use to get a list of sales order item statuses as a listing only (for dropdowns)
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public SalesOrderItemStatusPagedResults Any(GetSalesOrderItemStatusesAsListing request)
		{
			return GetPagedResults(request, true);
		}
		#endregion

		#region GetMethods
		/// <summary>
		/// Use to get a specific sales order item status
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public StatusModel Any(GetSalesOrderItemStatus request)
		{
			return (StatusModel)Workflows.SalesOrderItemStatuses.Get(request.ID);
		}

		/// <summary>
		/// Use to get a specific sales order item status by the custom key
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public StatusModel Any(GetSalesOrderItemStatusByKey request)
		{
			return (StatusModel)Workflows.SalesOrderItemStatuses.Get(request.Key);
		}

		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not)
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Nullable int</returns>
		public int? Any(CheckSalesOrderItemStatusExistsByKey request)
		{
			return Workflows.SalesOrderItemStatuses.CheckExistsByKey(request.Key);
		}
		#endregion

		#region Create Methods
		/// <summary>
		/// Use to create a new sales order item status
		/// </summary>
		/// <param name="request">New Values</param>
		/// <returns>Complex Model</returns>
		public StatusModel Any(CreateSalesOrderItemStatus request)
		{
			return (StatusModel)Workflows.SalesOrderItemStatuses.Create(request);
		}
		#endregion

		#region Update Methods
		/// <summary>
		/// Use to create a new sales order item status
		/// </summary>
		/// <param name="request">New Values</param>
		/// <returns>Complex Model</returns>
		public StatusModel Any(UpdateSalesOrderItemStatus request)
		{
			return (StatusModel)Workflows.SalesOrderItemStatuses.Update(request);
		}

		/// <summary>
		/// Deactivate a specific sales order item status from the system [Soft-Delete]
		/// </summary>
		/// <param name="request">ID to deactivate</param>
		/// <returns>True/False</returns>
		public bool Any(DeactivateSalesOrderItemStatus request)
		{
			return Workflows.SalesOrderItemStatuses.Deactivate(request.ID);
		}

		/// <summary>
		/// Deactivate a specific sales order item status from the system [Soft-Delete]
		/// </summary>
		/// <param name="request">Key to deactivate</param>
		/// <returns>True/False</returns>
		public bool Any(DeactivateSalesOrderItemStatusByKey request)
		{
			return Workflows.SalesOrderItemStatuses.Deactivate(request.Key);
		}

		/// <summary>
		/// Reactivate a specific sales order item status from the system [Restore from Soft-Delete]
		/// </summary>
		/// <param name="request">ID to Reactivate</param>
		/// <returns>True/False</returns>
		public bool Any(ReactivateSalesOrderItemStatus request)
		{
			return Workflows.SalesOrderItemStatuses.Reactivate(request.ID);
		}

		/// <summary>
		/// Reactivate a specific sales order item status from the system [Restore from Soft-Delete]
		/// </summary>
		/// <param name="request">Key to Reactivate</param>
		/// <returns>True/False</returns>
		public bool Any(ReactivateSalesOrderItemStatusByKey request)
		{
			return Workflows.SalesOrderItemStatuses.Reactivate(request.Key);
		}
		#endregion

		#region Delete Methods
		/// <summary>
		/// Removes a specific sales order item status from the system [Hard-Delete]
		/// </summary>
		/// <param name="request">ID to Remove</param>
		/// <returns>True / False</returns>
		public bool Any(DeleteSalesOrderItemStatus request)
		{
			return Workflows.SalesOrderItemStatuses.Delete(request.ID);
		}

		/// <summary>
		/// Removed a specific sales order item status from the system [Hard-Delete]
		/// </summary>
		/// <param name="request">Key to Remove</param>
		/// <returns>True / False</returns>
		public bool Any(DeleteSalesOrderItemStatusByKey request)
		{
			return Workflows.SalesOrderItemStatuses.Delete(request.Key);
		}
		#endregion
	}
}
