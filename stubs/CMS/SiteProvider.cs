// Stand-in for the CMS site (DNN/Sitefinity, not available here): users are created and signed in
// through ASP.NET Membership, whose provider here is the CMSMembershipProvider stand-in.
using System;
using System.Web.Security;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers.Site;

namespace MileTro.Integration.Site
{
	public static class SiteProvider
	{
		public static ISite GetCurrentSite(Uri siteUrl) => new MembershipSite();
	}

	/// <summary>A site keeping its sign-ins in ASP.NET Membership.</summary>
	public class MembershipSite : ISite
	{
		public SiteResponse CreateUser(IUserModel user)
		{
			MembershipCreateStatus status;
			Membership.CreateUser(user.UserName, (user as ICMSCredentials)?.Password, user.ContactEmail, null, null, true, out status);
			return new SiteResponse { Success = status == MembershipCreateStatus.Success, Message = status.ToString() };
		}

		public SiteResponse UpdateUser(IUserModel user)
		{
			var found = Membership.GetUser(user.UserName) != null;
			return new SiteResponse { Success = found, Message = found ? "User Updated" : "User Not Found" };
		}
	}
}

namespace MileTro.Integration.Sites.SF
{
	/// <summary>Signs a user in against the site's sign-ins.</summary>
	public class SiteFinityAuthenticationHelper
	{
		public bool SignIn(string username, string password, string siteRootUrl) => System.Web.Security.Membership.ValidateUser(username, password);
	}
}
