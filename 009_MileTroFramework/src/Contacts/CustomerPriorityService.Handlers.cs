using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Contacts
{
	#region Service
	/// <summary>
	/// This API is used to manage Customer Priorities.
	/// </summary>
	public class CustomerPriorityService : MileTroServiceBase
	{
		#region Get Customer Priorities
		/// <summary>
		/// Builds a list of customer priorities meeting the search criteria provided in the request.
		/// </summary>
		/// <param name="request">The search criteria</param>
		/// <param name="asListing">Return a lightweight version of the models, with only the most essential fields populated</param>
		/// <returns>A paged set of results based on the search criteria</returns>
		private CustomerPriorityPagedResults GetPagedResults(CustomerPrioritySearchModel request, bool asListing)
		{
			var pagedResults = new CustomerPriorityPagedResults();
			int totalPageCount;
			int totalItemCount;

			pagedResults.Results = Workflows.CustomerPriorities
				.Search(request, asListing, out totalPageCount, out totalItemCount)
				.Cast<Models.CustomerPriorityModel>()
				.ToList();

			pagedResults.CurrentCount = pagedResults.Results.Count;
			pagedResults.CurrentPage = request.Paging?.StartIndex ?? 1;
			pagedResults.TotalPages = totalPageCount;
			pagedResults.TotalCount = totalItemCount;

			return pagedResults;
		}

		/// <summary>
		/// Use to get a list of customer Priorities
		/// </summary>
		public CustomerPriorityPagedResults Any(GetCustomerPriorities request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Use to get a list of customer Priorities as a listing only (dropdowns)
		/// </summary>
		public CustomerPriorityPagedResults Any(GetCustomerPrioritiesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// Use to get a specific customer Priorities
		/// </summary>
		public Models.CustomerPriorityModel Any(GetCustomerPriority request)
		{
			return (Models.CustomerPriorityModel)Workflows.CustomerPriorities.Get(request.ID);
		}

		/// <summary>
		/// Use to get a specific customer Priorities by the custom key
		/// </summary>
		public Models.CustomerPriorityModel Any(GetCustomerPriorityByKey request)
		{
			return (Models.CustomerPriorityModel)Workflows.CustomerPriorities.Get(request.Key);
		}

		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not)
		/// </summary>
		public int? Any(CheckCustomerPriorityExistsByKey request)
		{
			return Workflows.CustomerPriorities.CheckExistsByKey(request.Key);
		}
		#endregion

		#region Create & Update Customer Priorities
		/// <summary>
		/// Use to create a new customer Priority
		/// </summary>
		[Authenticate]
		public Models.CustomerPriorityModel Any(CreateCustomerPriority request)
		{
			return (Models.CustomerPriorityModel)Workflows.CustomerPriorities.Create(request);
		}

		/// <summary>
		/// Use to update an existing customer Priority
		/// </summary>
		[Authenticate]
		public Models.CustomerPriorityModel Any(UpdateCustomerPriority request)
		{
			return (Models.CustomerPriorityModel)Workflows.CustomerPriorities.Update(request);
		}
		#endregion

		#region Remove Customer Priorities
		/// <summary>
		/// Deactivate a specific customer Priority from the system [Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeactivateCustomerPriority request)
		{
			return Workflows.CustomerPriorities.Deactivate(request.ID);
		}

		/// <summary>
		/// Deactivate a specific customer Priority from the system [Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeactivateCustomerPriorityByKey request)
		{
			return Workflows.CustomerPriorities.Deactivate(request.Key);
		}

		/// <summary>
		/// Reactivate a specific customer Priority from the system [Restore from Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(ReactivateCustomerPriority request)
		{
			return Workflows.CustomerPriorities.Reactivate(request.ID);
		}

		/// <summary>
		/// Reactivate a specific customer Priority from the system [Restore from Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(ReactivateCustomerPriorityByKey request)
		{
			return Workflows.CustomerPriorities.Reactivate(request.Key);
		}

		/// <summary>
		/// Removes a specific customer Priority from the system [Hard-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeleteCustomerPriority request)
		{
			return Workflows.CustomerPriorities.Delete(request.ID);
		}

		/// <summary>
		/// Removed a specific customer Priority from the system [Hard-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeleteCustomerPriorityByKey request)
		{
			return Workflows.CustomerPriorities.Delete(request.Key);
		}
		#endregion
	}
	#endregion
}
