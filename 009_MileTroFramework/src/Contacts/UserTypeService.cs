using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Contacts
{
	#region Service
	/// <summary>
	/// This API is used to manage user types.
	/// </summary>
	public class UserTypeService : MileTroServiceBase
	{
		#region Get User Types
		/// <summary>
		/// Builds a list of user types meeting the search criteria provided in the request.
		/// </summary>
		/// <param name="request">The search criteria</param>
		/// <param name="asListing">Return a lightweight version of the models, with only the most essential fields populated</param>
		/// <returns>A paged set of results based on the search criteria</returns>
		private UserTypePagedResults GetPagedResults(UserTypeSearchModel request, bool asListing)
		{
			var pagedResults = new UserTypePagedResults();
			int totalPageCount;
			int totalItemCount;

			pagedResults.Results = Workflows.UserTypes
				.Search(request, asListing, out totalPageCount, out totalItemCount)
				.Cast<Models.UserTypeModel>()
				.ToList();

			pagedResults.CurrentCount = pagedResults.Results.Count;
			pagedResults.CurrentPage = request.Paging?.StartIndex ?? 1;
			pagedResults.TotalPages = totalPageCount;
			pagedResults.TotalCount = totalItemCount;

			return pagedResults;
		}

		/// <summary>
		/// Use to get a list of user types
		/// </summary>
		public UserTypePagedResults Any(GetUserTypes request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Use to get a list of user types as a listing only (dropdowns)
		/// </summary>
		public UserTypePagedResults Any(GetUserTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// Use to get a specific user type
		/// </summary>
		public Models.UserTypeModel Any(GetUserType request)
		{
			return (Models.UserTypeModel)Workflows.UserTypes.Get(request.ID);
		}

		/// <summary>
		/// Use to get a specific user type by the custom key
		/// </summary>
		public Models.UserTypeModel Any(GetUserTypeByKey request)
		{
			return (Models.UserTypeModel)Workflows.UserTypes.Get(request.Key);
		}

		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not)
		/// </summary>
		public int? Any(CheckUserTypeExistsByKey request)
		{
			return Workflows.UserTypes.CheckExistsByKey(request.Key);
		}
		#endregion

		#region Create & Update User Types
		/// <summary>
		/// Use to create a new user type
		/// </summary>
		[Authenticate]
		public Models.UserTypeModel Any(CreateUserType request)
		{
			return (Models.UserTypeModel)Workflows.UserTypes.Create(request);
		}

		/// <summary>
		/// Use to update an existing user type
		/// </summary>
		[Authenticate]
		public Models.UserTypeModel Any(UpdateUserType request)
		{
			return (Models.UserTypeModel)Workflows.UserTypes.Update(request);
		}
		#endregion

		#region Remove User Types
		/// <summary>
		/// Deactivate a specific user type from the system [Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeactivateUserType request)
		{
			return Workflows.UserTypes.Deactivate(request.ID);
		}

		/// <summary>
		/// Deactivate a specific user type from the system [Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeactivateUserTypeByKey request)
		{
			return Workflows.UserTypes.Deactivate(request.Key);
		}

		/// <summary>
		/// Reactivate a specific user type from the system [Restore from Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(ReactivateUserType request)
		{
			return Workflows.UserTypes.Reactivate(request.ID);
		}

		/// <summary>
		/// Reactivate a specific user type from the system [Restore from Soft-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(ReactivateUserTypeByKey request)
		{
			return Workflows.UserTypes.Reactivate(request.Key);
		}

		/// <summary>
		/// Removes a specific user type from the system [Hard-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeleteUserType request)
		{
			return Workflows.UserTypes.Delete(request.ID);
		}

		/// <summary>
		/// Removed a specific user type from the system [Hard-Delete]
		/// </summary>
		[Authenticate]
		public bool Any(DeleteUserTypeByKey request)
		{
			return Workflows.UserTypes.Delete(request.Key);
		}
		#endregion
	}
	#endregion

	#region Active Requests
	#region Get User Types
	/// <summary>
	/// Use to get a list of user types
	/// </summary>
	[Route("/Contacts/UserTypes/", "GET", Summary = "Use to get a list of user types")]
	public class GetUserTypes : UserTypeSearchModel, IReturn<UserTypePagedResults>
	{ }

	/// <summary>
	/// Use to get a list of user types as a listing only (dropdowns)
	/// </summary>
	[Route("/Contacts/UserTypes/Listing", "GET", Summary = "Use to get a list of user types as a listing only (for dropdowns)")]
	public class GetUserTypesAsListing : UserTypeSearchModel, IReturn<UserTypePagedResults>
	{ }

	/// <summary>
	/// Use to get a list of user types through the Connect provider
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Contacts/UserTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetUserTypesForConnect : UserTypeSearchModel, IReturn<System.Collections.Generic.List<Models.UserTypeModel>>
	{ }

	/// <summary>
	/// Use to get a specific user type
	/// </summary>
	[Route("/Contacts/UserType/{ID}", "GET", Summary = "Use to get a specific user type")]
	public class GetUserType : ImplementsID, IReturn<Models.UserTypeModel>
	{ }

	/// <summary>
	/// Use to get a specific user type by the custom key
	/// </summary>
	[Route("/Contacts/UserType/{Key}/Key", "GET", Summary = "Use to get a specific user type by the custom key")]
	public class GetUserTypeByKey : ImplementsKey, IReturn<Models.UserTypeModel>
	{ }

	/// <summary>
	/// Check if this key exists and return the id if it does (null if it does not)
	/// </summary>
	[Route("/Contacts/UserType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckUserTypeExistsByKey : ImplementsKey, IReturn<int?>
	{ }
	#endregion

	#region Create & Update User Types
	/// <summary>
	/// Use to create a new user type
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserType/Create", "POST", Summary = "Use to create a new user type")]
	public class CreateUserType : UserTypeModel, IReturn<Models.UserTypeModel>
	{ }

	/// <summary>
	/// Use to update an existing user type
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserType/{ID}", "POST", Summary = "Use to create a new user type")]
	public class UpdateUserType : UserTypeModel, IReturn<Models.UserTypeModel>
	{ }
	#endregion

	#region Remove User Types
	/// <summary>
	/// Deactivate a specific user type from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific user type from the system [Soft-Delete]")]
	public class DeactivateUserType : ImplementsID, IReturn<bool>
	{ }

	/// <summary>
	/// Deactivate a specific user type from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific user type from the system [Soft-Delete]")]
	public class DeactivateUserTypeByKey : ImplementsKey, IReturn<bool>
	{ }

	/// <summary>
	/// Reactivate a specific user type from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific user type from the system [Restore from Soft-Delete]")]
	public class ReactivateUserType : ImplementsID, IReturn<bool>
	{ }

	/// <summary>
	/// Reactivate a specific user type from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific user type from the system [Restore from Soft-Delete]")]
	public class ReactivateUserTypeByKey : ImplementsKey, IReturn<bool>
	{ }

	/// <summary>
	/// Removes a specific user type from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserType/{ID}/Delete", "POST", Summary = "Removes a specific user type from the system [Hard-Delete]")]
	public class DeleteUserType : ImplementsID, IReturn<bool>
	{ }

	/// <summary>
	/// Removed a specific user type from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Contacts/UserType/{Key}/Delete/Key", "POST", Summary = "Removed a specific user type from the system [Hard-Delete]")]
	public class DeleteUserTypeByKey : ImplementsKey, IReturn<bool>
	{ }
	#endregion
	#endregion

}
