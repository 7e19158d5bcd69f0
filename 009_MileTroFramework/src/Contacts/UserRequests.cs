namespace MileTro.Framework.Contacts
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;
	using ServiceStack;
	using MileTro.Interfaces.Models;
	using MileTro.Interfaces.Providers.Site;
	using MileTro.Models;

	#region "SELECT BLOCKS"
	/// <summary>
	/// The service contract to get paged results.
	/// </summary>
	[Authenticate]
	[Route("/Users", "GET", Summary = "Use to get a list of users")]
	public class GetUsers : UserSearchModel, IReturn<UserPagedResults> { }

	/// <summary>
	/// The service contract to get a data listing.
	/// </summary>
	[Authenticate]
	[Route("/Users/Listing", "GET", Summary = "Use to get a list of users as a listing only (for dropdowns)")]
	public class GetUsersAsListing : UserSearchModel, IReturn<UserPagedResults> { }

	/// <summary>
	/// The service contract to get all data without paging.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Users/Connect", "POST", Summary = "Get All Users")]
	public class GetUsersForConnect : UserSearchModel, IReturn<List<UserModel>> { }

	/// <summary>
	/// The service contract to get a single data result.
	/// </summary>
	[Authenticate]
	[Route("/User/{ID}", "GET", Summary = "Use to get a specific user")]
	public class GetUser : ImplementsID, IReturn<UserModel> { }

	/// <summary>
	/// The service contract to get a single data result by key.
	/// </summary>
	[Authenticate]
	[Route("/User/{Key}/Key", "GET", Summary = "Use to get a specific user by the custom key")]
	public class GetUserByKey : ImplementsKey, IReturn<UserModel> { }

	/// <summary>
	/// The service contract to validate the existance of a key.
	/// </summary>
	[Route("/User/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckUserExistsByKey : ImplementsKey, IReturn<int?> { }
	#endregion

	#region "INSERT BLOCKS"
	/// <summary>
	/// Registers a new user (the phone app's and desktop program's RegistrationModel), in the API and, on request, in the CMS.
	/// </summary>
	[Route("/User/Create", "POST", Summary = "Use to register a new user")]
	[Route("/CreateUser/", "POST", Summary = "Use to register a new user")]
	public class CreateUser : UserModel, ICMSCredentials, IReturn<UserModel>
	{
		[ApiMember(Name = "CreateCEFUser", DataType = "bool", ParameterType = "body", IsRequired = false, Description = "Create the user in the API (default true)")]
		public bool? CreateCEFUser { get; set; }

		[ApiMember(Name = "CreateCMSUser", DataType = "bool", ParameterType = "body", IsRequired = false, Description = "Create the user's sign-in in the CMS")]
		public bool CreateCMSUser { get; set; }

		[ApiMember(Name = "Password", DataType = "string", ParameterType = "body", IsRequired = false, Description = "Password of the CMS sign-in")]
		public string Password { get; set; }

		/// <summary>
		/// The groups the new user is put in
		/// </summary>
		[IgnoreDataMember]
		public new List<IGroupModel> Groups
		{
			get { return base.Groups?.ToList<IGroupModel>(); }
			set { base.Groups = value?.Cast<GroupModel>().ToList(); }
		}
	}
	#endregion

	#region "UPDATE BLOCKS"
	/// <summary>
	/// The service contract to update an existing user.
	/// </summary>
	[Authenticate]
	[Route("/User/{ID}", "POST", Summary = "Use to update a specific user")]
	public class UpdateUser : UserModel, IReturn<UserModel>
	{
		[ApiMember(Name = "CreateCMSUser", DataType = "bool", ParameterType = "body", IsRequired = false, Description = "Update the user in the CMS too")]
		public bool CreateCMSUser { get; set; }

		[ApiMember(Name = "DNNRoles", DataType = "bool", ParameterType = "body", IsRequired = false, Description = "Update the user's CMS roles")]
		public bool DNNRoles { get; set; }
	}

	/// <summary>
	/// The current user updates their own details (the phone app's and desktop program's RegistrationModel).
	/// </summary>
	[Route("/User/Update", "POST", Summary = "Use to update the current user")]
	[Route("/UpdateUser/", "POST", Summary = "Use to update the current user")]
	public class UpdateUserSecure : UserModel, IReturn<UserModel>
	{
		[ApiMember(Name = "CreateCMSUser", DataType = "bool", ParameterType = "body", IsRequired = false, Description = "Update the user in the CMS too")]
		public bool CreateCMSUser { get; set; }

		[ApiMember(Name = "DNNRoles", DataType = "bool", ParameterType = "body", IsRequired = false, Description = "Update the user's CMS roles")]
		public bool DNNRoles { get; set; }

		[ApiMember(Name = "FromMobile", DataType = "bool", ParameterType = "body", IsRequired = false, Description = "Take only the fields the phone app edits")]
		public bool FromMobile { get; set; }
	}

	/// <summary>
	/// The current (support team) user becomes a patient.
	/// </summary>
	[Route("/User/UpgradeToPatient", "POST", Summary = "Use to upgrade the current user to a patient")]
	public class UpgradeToPatient : IReturn<UserModel> { }
	#endregion

	#region "DEACTIVATE BLOCKS"
	/// <summary>
	/// The service contract to deactivate an existing user.
	/// </summary>
	[Authenticate]
	[Route("/User/{ID}/Deactivate", "POST", Summary = "Deactivates a specific user")]
	public class DeactivateUser : ImplementsID, IReturnVoid { }

	/// <summary>
	/// The service contract to deactivate an existing user by key.
	/// </summary>
	[Authenticate]
	[Route("/User/{Key}/Deactivate/Key", "POST", Summary = "Deactivates a specific user")]
	public class DeactivateUserByKey : ImplementsKey, IReturnVoid { }
	#endregion

	#region "REACTIVATE BLOCKS"
	/// <summary>
	/// The service contract to reactivate an existing user.
	/// </summary>
	[Authenticate]
	[Route("/User/{ID}/Reactivate", "POST", Summary = "Reactivates a specific user")]
	public class ReactivateUser : ImplementsID, IReturnVoid { }

	/// <summary>
	/// The service contract to reactivate an existing user by key.
	/// </summary>
	[Authenticate]
	[Route("/User/{Key}/Reactivate/Key", "POST", Summary = "Reactivates a specific user")]
	public class ReactivateUserByKey : ImplementsKey, IReturnVoid { }
	#endregion
}
