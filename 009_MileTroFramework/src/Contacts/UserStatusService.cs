using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Contacts
{
	#region Service
	/// <summary>
	/// This API is used to manage user statuses.
	/// </summary>
	public class UserStatusService : MileTroServiceBase
	{
		#region Get User Statuses
		/// <summary>
		/// Builds a list of user statuses meeting the search criteria provided in the request.
		/// </summary>
		/// <param name="request">The search criteria</param>
		/// <param name="asListing">Return a lightweight version of the models, with only the most essential fields populated</param>
		/// <returns>A paged set of results based on the search criteria</returns>
		private UserStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var pagedResults = new UserStatusPagedResults();
			int totalPageCount;
			int totalItemCount;

			pagedResults.Results = Workflows.UserStatuses
				.Search(request, asListing, out totalPageCount, out totalItemCount)
				.Cast<Models.StatusModel>()
				.ToList();

			pagedResults.CurrentCount = pagedResults.Results.Count;
			pagedResults.CurrentPage = request.Paging?.StartIndex ?? 1;
			pagedResults.TotalPages = totalPageCount;
			pagedResults.TotalCount = totalItemCount;

			return pagedResults;
		}

		/// <summary>
		/// Use to get a list of user statuses
		/// </summary>
		public UserStatusPagedResults Any(GetUserStatuses request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Use to get a list of user statuses as a listing only (dropdowns)
		/// </summary>
		public UserStatusPagedResults Any(GetUserStatusesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// Use to get a specific user status
		/// </summary>
		public Models.StatusModel Any(GetUserStatus request)
		{
			return (Models.StatusModel)Workflows.UserStatuses.Get(request.ID);
		}

		/// <summary>
		/// Use to get a specific user status by the custom key
		/// </summary>
		public Models.StatusModel Any(GetUserStatusByKey request)
		{
			return (Models.StatusModel)Workflows.UserStatuses.Get(request.Key);
		}

		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not)
		/// </summary>
		public int? Any(CheckUserStatusExistsByKey request)
		{
			return Workflows.UserStatuses.CheckExistsByKey(request.Key);
		}
		#endregion

		#region Create & Update User Statuses
		/// <summary>
		/// Use to create a new user status
		/// </summary>
		[Authenticate]
		public Models.StatusModel Any(CreateUserStatus request)
		{
			return (Models.StatusModel)Workflows.UserStatuses.Create(request);
		}

		/// <summary>
		/// Use to update an existing user status
		/// </summary>
		[Authenticate]
		public Models.StatusModel Any(UpdateUserStatus request)
		{
			return (Models.StatusModel)Workflows.UserStatuses.Update(request);
		}
		#endregion

		#region Remove User Statuses
		/// <summary>
		/// Deactivate a specific user status from the system [Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeactivateUserStatus request)
		{
			return Workflows.UserStatuses.Deactivate(request.ID);
		}

		/// <summary>
		/// Deactivate a specific user status from the system [Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeactivateUserStatusByKey request)
		{
			return Workflows.UserStatuses.Deactivate(request.Key);
		}

		/// <summary>
		/// Reactivate a specific user status from the system [Restore from Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(ReactivateUserStatus request)
		{
			return Workflows.UserStatuses.Reactivate(request.ID);
		}

		/// <summary>
		/// Reactivate a specific user status from the system [Restore from Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(ReactivateUserStatusByKey request)
		{
			return Workflows.UserStatuses.Reactivate(request.Key);
		}

		/// <summary>
		/// Removes a specific user status from the system [Hard-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeleteUserStatus request)
		{
			return Workflows.UserStatuses.Delete(request.ID);
		}

		/// <summary>
		/// Removed a specific user status from the system [Hard-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeleteUserStatusByKey request)
		{
			return Workflows.UserStatuses.Delete(request.Key);
		}
		#endregion
	}
	#endregion

	#region Active Requests
	#region Get User Statuses
	/// <summary>
	/// Use to get a list of user statuses
	/// </summary>
	[Route("/Contacts/UserStatuses/", "GET", Summary = "Use to get a list of user statuses")]
	public class GetUserStatuses : StatusSearchModel, IReturn<UserStatusPagedResults>
	{ }

	/// <summary>
	/// Use to get a list of user statuses as a listing only (dropdowns)
	/// </summary>
	[Route("/Contacts/UserStatuses/Listing", "GET", Summary = "Use to get a list of user statuses as a listing only (for dropdowns)")]
	public class GetUserStatusesAsListing : StatusSearchModel, IReturn<UserStatusPagedResults>
	{ }

	/// <summary>
	/// Use to get a list of user statuses through the Connect provider
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Contacts/UserStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetUserStatusesForConnect : StatusSearchModel, IReturn<System.Collections.Generic.List<Models.StatusModel>>
	{ }

	/// <summary>
	/// Use to get a specific user status
	/// </summary>
	[Route("/Contacts/UserStatus/{ID}", "GET", Summary = "Use to get a specific user status")]
	public class GetUserStatus : ImplementsID, IReturn<Models.StatusModel>
	{ }

	/// <summary>
	/// Use to get a specific user status by the custom key
	/// </summary>
	[Route("/Contacts/UserStatus/{Key}/Key", "GET", Summary = "Use to get a specific user status by the custom key")]
	public class GetUserStatusByKey : ImplementsKey, IReturn<Models.StatusModel>
	{ }

	/// <summary>
	/// Check if this key exists and return the id if it does (null if it does not)
	/// </summary>
	[Route("/Contacts/UserStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckUserStatusExistsByKey : ImplementsKey, IReturn<int?>
	{ }
	#endregion

	#region Create & Update User Statuses
	/// <summary>
	/// Use to create a new user status
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserStatus/Create", "POST", Summary = "Use to create a new user status")]
	public class CreateUserStatus : StatusModel, IReturn<Models.StatusModel>
	{ }

	/// <summary>
	/// Use to update an existing user status
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserStatus/{ID}", "POST", Summary = "Use to create a new user status")]
	public class UpdateUserStatus : StatusModel, IReturn<Models.StatusModel>
	{ }
	#endregion

	#region Remove User StatusTypes
	/// <summary>
	/// Deactivate a specific user status from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific user status from the system [Soft-Delete]")]
	public class DeactivateUserStatus : ImplementsID, IReturn<bool>
	{ }

	/// <summary>
	/// Deactivate a specific user status from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific user status from the system [Soft-Delete]")]
	public class DeactivateUserStatusByKey : ImplementsKey, IReturn<bool>
	{ }

	/// <summary>
	/// Reactivate a specific user status from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific user status from the system [Restore from Soft-Delete]")]
	public class ReactivateUserStatus : ImplementsID, IReturn<bool>
	{ }

	/// <summary>
	/// Reactivate a specific user status from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific user status from the system [Restore from Soft-Delete]")]
	public class ReactivateUserStatusByKey : ImplementsKey, IReturn<bool>
	{ }

	/// <summary>
	/// Removes a specific user status from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserStatus/{ID}/Delete", "POST", Summary = "Removes a specific user status from the system [Hard-Delete]")]
	public class DeleteUserStatus : ImplementsID, IReturn<bool>
	{ }

	/// <summary>
	/// Removed a specific user status from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific user status from the system [Hard-Delete]")]
	public class DeleteUserStatusByKey : ImplementsKey, IReturn<bool>
	{ }
	#endregion
	#endregion

	#region Results
	/// <summary>
	/// A paged set of results based on the search criteria supplied in the request for the user status.
	/// </summary>
	public class UserStatusPagedResults : PagedResults<Models.StatusModel>
	{ }
	#endregion
}
