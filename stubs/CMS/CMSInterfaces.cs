// Stand-in for the CMS sign-in service's contracts (DNN/Sitefinity, not available here):
// the session, user and site shapes the API's auth providers and UserService use.
using MileTro.Interfaces.Models;
using ServiceStack.Auth;

namespace MileTro.Interfaces.Providers.Site
{
	/// <summary>A ServiceStack session carrying the CMS sign-in.</summary>
	public interface ICMSAuthUserSession : IAuthSession
	{
		string ApiToken { get; set; }
		bool IsSuperUser { get; set; }
		string[] CMSRoles { get; set; }
	}

	/// <summary>A user as the CMS reports it.</summary>
	public interface ICMSUser
	{
		int UserId { get; set; }
		string UserIdString { get; set; }
		bool IsSuperUser { get; set; }
		string[] Roles { get; set; }
	}

	/// <summary>A request that carries the password of the CMS sign-in to create.</summary>
	public interface ICMSCredentials
	{
		string Password { get; }
	}

	/// <summary>The CMS site users are created and updated in.</summary>
	public interface ISite
	{
		SiteResponse CreateUser(IUserModel user);
		SiteResponse UpdateUser(IUserModel user);
	}

	/// <summary>Outcome of a CMS call.</summary>
	public class SiteResponse
	{
		public bool Success { get; set; }
		public string Message { get; set; }
	}
}

namespace MileTro.Models.Providers.Site
{
	using MileTro.Interfaces.Providers.Site;

	/// <summary>The CMS's answer to User/Get.</summary>
	public class ApiResponseGetUser
	{
		public bool Success { get; set; }
		public string Message { get; set; }
		public CMSUser Data { get; set; }
	}

	public class CMSUser : ICMSUser
	{
		public int UserId { get; set; }
		public string UserIdString { get; set; }
		public bool IsSuperUser { get; set; }
		public string[] Roles { get; set; }
	}
}
