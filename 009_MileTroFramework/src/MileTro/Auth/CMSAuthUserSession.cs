namespace MileTro.Auth
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Linq;
	using System.Security.Cryptography;

	using ServiceStack;
	using ServiceStack.Auth;
	using ServiceStack.Logging;
	using ServiceStack.Web;

	using MileTro.Interfaces.Providers.Site;

	/// <summary>
	/// Custom User Session to capture platform specific data
	/// </summary>
	public class CMSAuthUserSession : AuthUserSession, ICMSAuthUserSession
	{
		/// <summary>
		/// Token for logging into Server Host
		/// </summary>
		public string ApiToken { get; set; }

		/// <summary>
		/// Method to determine if the logged in use is a Super User (admin) _regardless_ of roles
		/// </summary>
		public bool IsSuperUser { get; set; }

		/// <summary>
		/// Exact Roles from the current CMS that the user has
		/// Will be used to run the HasRole method automatically
		/// </summary>
		public string[] CMSRoles { get; set; }

		/// <summary>
		/// Liinking Acme based roles to the current CMS's role names
		/// </summary>
		private static readonly Dictionary<string, string[]> RoleMapper = new Dictionary<string, string[]>();

		/// <summary>
		/// Static constructor that loads known Role mappings from config file
		/// </summary>
		static CMSAuthUserSession()
		{
			var log = LogManager.GetLogger(typeof(CMSAuthUserSession));
			log.Debug(string.Format("All AppSettings: {0}", string.Join(",", ConfigurationManager.AppSettings.AllKeys)));
			foreach (var key in ConfigurationManager.AppSettings.AllKeys.Where(key => key.StartsWith("MileTro.CMS.Roles")))
			{
				log.Debug(string.Format("AppSettings: {0}-{1}", key, ConfigurationManager.AppSettings[key]));
				var value = ConfigurationManager.AppSettings[key];
				string[] roles = value.Split(',');
				RoleMapper.Add(key.Replace("MileTro.CMS.Roles", ""), roles);
			}
		}

		/// <summary>
		/// Determine the role of a given role name AND super user.
		/// </summary>
		public override bool HasRole(string role)
		{
			var log = LogManager.GetLogger(GetType());
			log.Debug(string.Format("Has Role Start: {0}", role));
			if (CMSRoles != null)
			{
				log.Debug(string.Format("Session Roles: {0}-{1}", IsSuperUser, string.Join(",", CMSRoles)));
				log.Debug(string.Format("Session Contains Role: {0}", CMSRoles.Contains(role)));
			}
			log.Debug(string.Format("Config Contains Role: {0}", RoleMapper.ContainsKey(role)));
			log.Debug(string.Format("Config Roles: {0}-{1}", IsSuperUser, RoleMapper.ContainsKey(role) ? string.Join(",", RoleMapper[role]) : string.Empty));

			var cmsRoles = new string[] { };
			if (RoleMapper.ContainsKey(role))
			{
				cmsRoles = RoleMapper[role];
			}
			return CMSRoles != null && (IsSuperUser || CMSRoles.Intersect(cmsRoles).Any());
		}
	}
}
