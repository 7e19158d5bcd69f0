using MileTro.Interfaces.Models;
using MileTro.Models;
using System.Linq;

namespace MileTro.Framework.Ordering
{
	/// <summary>
	/// SalesOrderType Service
	/// </summary>
	public class SalesOrderTypeService : MileTroServiceBase
	{
		#region helper class
		private SalesOrderTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var pagedResults = new SalesOrderTypePagedResults();
			int totalPages;
			int totalCount;

			// fetch results
			pagedResults.Results = Workflows
				.SalesOrderTypes
				.Search(request, asListing, out totalPages, out totalCount)
				.Cast<TypeModel>()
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
		/// Use to get a list of sales order types
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public SalesOrderTypePagedResults Any(GetSalesOrderTypes request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Use to get a list of sales order types as a listing only (for dropdowns)
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public SalesOrderTypePagedResults Any(GetSalesOrderTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}
		#endregion

		#region GetMethods
		/// <summary>
		/// Use to get a specific sales order type
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public TypeModel Any(GetSalesOrderType request)
		{
			return (TypeModel)Workflows.SalesOrderTypes.Get(request.ID);
		}

		/// <summary>
		/// Use to get a specific sales order type by the custom key
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Complex Model</returns>
		public TypeModel Any(GetSalesOrderTypeByKey request)
		{
			return (TypeModel)Workflows.SalesOrderTypes.Get(request.Key);
		}

		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not)
		/// </summary>
		/// <param name="request">filter parameters</param>
		/// <returns>Nullable int</returns>
		public int? Any(CheckSalesOrderTypeExistsByKey request)
		{
			return Workflows.SalesOrderTypes.CheckExistsByKey(request.Key);
		}
		#endregion

		#region Create Methods
		/// <summary>
		/// Use to create a new sales order type
		/// </summary>
		/// <param name="request">New Values</param>
		/// <returns>Complex Model</returns>
		public TypeModel Any(CreateSalesOrderType request)
		{
			return (TypeModel)Workflows.SalesOrderTypes.Create(request);
		}
		#endregion

		#region Update Methods
		/// <summary>
		/// Use to create a new sales order type
		/// </summary>
		/// <param name="request">New Values</param>
		/// <returns>Complex Model</returns>
		public TypeModel Any(UpdateSalesOrderType request)
		{
			return (TypeModel)Workflows.SalesOrderTypes.Update(request);
		}

		/// <summary>
		/// Deactivate a specific sales order type from the system [Soft-Delete]
		/// </summary>
		/// <param name="request">ID to deactivate</param>
		/// <returns>True/False</returns>
		public bool Any(DeactivateSalesOrderType request)
		{
			return Workflows.SalesOrderTypes.Deactivate(request.ID);
		}

		/// <summary>
		/// Deactivate a specific sales order type from the system [Soft-Delete]
		/// </summary>
		/// <param name="request">Key to deactivate</param>
		/// <returns>True/False</returns>
		public bool Any(DeactivateSalesOrderTypeByKey request)
		{
			return Workflows.SalesOrderTypes.Deactivate(request.Key);
		}

		/// <summary>
		/// Reactivate a specific sales order type from the system [Restore from Soft-Delete]
		/// </summary>
		/// <param name="request">ID to Reactivate</param>
		/// <returns>True/False</returns>
		public bool Any(ReactivateSalesOrderType request)
		{
			return Workflows.SalesOrderTypes.Reactivate(request.ID);
		}

		/// <summary>
		/// Reactivate a specific sales order type from the system [Restore from Soft-Delete]
		/// </summary>
		/// <param name="request">Key to Reactivate</param>
		/// <returns>True/False</returns>
		public bool Any(ReactivateSalesOrderTypeByKey request)
		{
			return Workflows.SalesOrderTypes.Reactivate(request.Key);
		}
		#endregion

		#region Delete Methods
		/// <summary>
		/// Removes a specific sales order type from the system [Hard-Delete]
		/// </summary>
		/// <param name="request">ID to Remove</param>
		/// <returns>True / False</returns>
		public bool Any(DeleteSalesOrderType request)
		{
			return Workflows.SalesOrderTypes.Delete(request.ID);
		}

		/// <summary>
		/// Removed a specific sales order type from the system [Hard-Delete]
		/// </summary>
		/// <param name="request">Key to Remove</param>
		/// <returns>True / False</returns>
		public bool Any(DeleteSalesOrderTypeByKey request)
		{
			return Workflows.SalesOrderTypes.Delete(request.Key);
		}
		#endregion
	}
}
