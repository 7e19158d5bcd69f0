using MileTro.Interfaces.Models;
using MileTro.Models;
using System.Linq;

namespace MileTro.Framework.Ordering
{
	/// <summary>
	/// SalesOrderStatus Service
	/// </summary>
	public class SalesOrderStatusService : MileTroServiceBase
	{
		#region helper class
		private SalesOrderStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var pagedResults = new SalesOrderStatusPagedResults();
			int totalPages;
			int totalCount;

			// fetch results
			pagedResults.Results = Workflows
				.SalesOrderStatuses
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
		/// Use to get a list of sales order statuses
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public SalesOrderStatusPagedResults Any(GetSalesOrderStatuses request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Use to get a list of sales order statuses as a listing only (for dropdowns)
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public SalesOrderStatusPagedResults Any(GetSalesOrderStatusesAsListing request)
		{
			return GetPagedResults(request, true);
		}
		#endregion

		#region GetMethods
		/// <summary>
		/// Use to get a specific sales order status
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public StatusModel Any(GetSalesOrderStatus request)
		{
			return (StatusModel)Workflows.SalesOrderStatuses.Get(request.ID);
		}

		/// <summary>
		/// Use to get a specific sales order status by the custom key
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public StatusModel Any(GetSalesOrderStatusByKey request)
		{
			return (StatusModel)Workflows.SalesOrderStatuses.Get(request.Key);
		}

		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not)
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Nullable int</returns>
		public int? Any(CheckSalesOrderStatusExistsByKey request)
		{
			return Workflows.SalesOrderStatuses.CheckExistsByKey(request.Key);
		}
		#endregion

		#region Create Methods
		/// <summary>
		/// Use to create a new sales order status
		/// </summary>
		/// <param name="request">New Values</param>
		/// <returns>Complex Model</returns>
		public StatusModel Any(CreateSalesOrderStatus request)
		{
			return (StatusModel)Workflows.SalesOrderStatuses.Create(request);
		}
		#endregion

		#region Update Methods
		/// <summary>
		/// Use to create a new sales order status
		/// </summary>
		/// <param name="request">New Values</param>
		/// <returns>Complex Model</returns>
		public StatusModel Any(UpdateSalesOrderStatus request)
		{
			return (StatusModel)Workflows.SalesOrderStatuses.Update(request);
		}

		/// <summary>
		/// Deactivate a specific sales order status from the system [Soft-Delete]
		/// </summary>
		/// <param name="request">ID to deactivate</param>
		/// <returns>True/False</returns>
		public bool Any(DeactivateSalesOrderStatus request)
		{
			return Workflows.SalesOrderStatuses.Deactivate(request.ID);
		}

		/// <summary>
		/// Deactivate a specific sales order status from the system [Soft-Delete]
		/// </summary>
		/// <param name="request">Key to deactivate</param>
		/// <returns>True/False</returns>
		public bool Any(DeactivateSalesOrderStatusByKey request)
		{
			return Workflows.SalesOrderStatuses.Deactivate(request.Key);
		}

		/// <summary>
		/// Reactivate a specific sales order status from the system [Restore from Soft-Delete]
		/// </summary>
		/// <param name="request">ID to Reactivate</param>
		/// <returns>True/False</returns>
		public bool Any(ReactivateSalesOrderStatus request)
		{
			return Workflows.SalesOrderStatuses.Reactivate(request.ID);
		}

		/// <summary>
		/// Reactivate a specific sales order status from the system [Restore from Soft-Delete]
		/// </summary>
		/// <param name="request">Key to Reactivate</param>
		/// <returns>True/False</returns>
		public bool Any(ReactivateSalesOrderStatusByKey request)
		{
			return Workflows.SalesOrderStatuses.Reactivate(request.Key);
		}
		#endregion

		#region Delete Methods
		/// <summary>
		/// Removes a specific sales order status from the system [Hard-Delete]
		/// </summary>
		/// <param name="request">ID to Remove</param>
		/// <returns>True / False</returns>
		public bool Any(DeleteSalesOrderStatus request)
		{
			return Workflows.SalesOrderStatuses.Delete(request.ID);
		}

		/// <summary>
		/// Removed a specific sales order status from the system [Hard-Delete]
		/// </summary>
		/// <param name="request">Key to Remove</param>
		/// <returns>True / False</returns>
		public bool Any(DeleteSalesOrderStatusByKey request)
		{
			return Workflows.SalesOrderStatuses.Delete(request.Key);
		}
		#endregion
	}
}
