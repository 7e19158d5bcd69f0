/*
 * Signs a ServiceStack session in as the user who is logged into the hosting DNN site through
 * ASP.NET membership. Authenticate gets an API token from the host, then calls the host's user
 * endpoint with the encrypted user name and that token, and copies the returned id, super-user
 * flag and roles into the session. Init must run first, because it sets the hostUrl field that
 * both host requests are built on. IsAuthorized checks that the session still belongs to the
 * current membership user, and logs the session out once no membership user is signed in.
 */
namespace MileTro.Auth.DNN
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.IO;
	using System.Net;
	using System.Web;

	using ServiceStack;
	using ServiceStack.Auth;
	using ServiceStack.Logging;
	using ServiceStack.Text;
	using ServiceStack.Web;

	using MileTro.Interfaces.Providers.Site;
	using MileTro.Models.Providers.Site;
	using MileTro.Utilities;

	/// <summary>
	/// Authenticates against the user logged into the hosting DNN site
	/// </summary>
	public class DNNAuthProvider : AuthProvider
	{
		private string hostUrl;

		/// <summary>
		/// ctor
		/// </summary>
		public DNNAuthProvider()
		{
			Provider = "dnn";
			AuthRealm = $"/auth/{Provider}";
		}

		/// <summary>
		/// Logs out, or looks up the logged in DNN user and fills the session from it
		/// </summary>
		public override object Authenticate(IServiceBase authService, IAuthSession session, Authenticate request)
		{
			var log = LogManager.GetLogger(typeof(DNNAuthProvider));

			// Need logouts
			if (request.provider == "logout")
			{
				// Logout clears the identity fields but keeps the session, saves it, and returns
				// 200 with a message.
				log.Debug("Logging out ...");
				session.IsAuthenticated = false;
				session.UserAuthId = null;
				session.UserAuthName = null;
				authService.SaveSession(session, base.SessionExpiry);
				return new HttpResult(HttpStatusCode.OK, "Logout Successful");
			}

			log.Debug("Authenticating...");

			Init(authService, ref session, request);
			// The cast throws InvalidCastException unless the session type implements
			// ICMSAuthUserSession.
			var sessionDnn = (ICMSAuthUserSession)session;

			// Actual Auth
			var user = System.Web.Security.Membership.GetUser();
			if (user == null)
			{
				session.IsAuthenticated = false;
				session.UserAuthId = null;
				session.UserAuthName = null;
				authService.SaveSession(session, base.SessionExpiry);

				return new HttpError(HttpStatusCode.Unauthorized, "No User Found");
			}

			var tokenUrl = ConfigurationManager.AppSettings["SystemValues.AuthenticationPathToSuppress"];
			string apiToken;
			try
			{
				// A token already cached on the session is reused, so Token/Get is requested only
				// when the session has none. The URL is hostUrl, then the configured path, then
				// /Token/Get.
				apiToken = !String.IsNullOrEmpty(sessionDnn.ApiToken)
					   ? sessionDnn.ApiToken
						   : GetResponse(new Uri($"{hostUrl}{tokenUrl}/Token/Get")); // Token/Get
			}
			catch (WebException wex)
			{
				// A WebException from the request maps to error code 100. Any other failure maps
				// to 101.
				return new HttpError(HttpStatusCode.Unauthorized, "100", "DNN Access Token Request Failed with a 404. Verify the CEF DNN AuthHook Module has been installed.\r\n" + wex.Message);
			}
			catch (Exception ex)
			{
				return new HttpError(HttpStatusCode.Unauthorized, "101", "DNN Access Token Request Failed.\r\n" + ex.Message);
			}
			// If we couldn't grab the token...
			if (String.IsNullOrEmpty(apiToken))
			{
				return new HttpError(
					HttpStatusCode.Unauthorized,
					"102",
					"DNN Access Token Request Failed - Verify the CEF DNN AuthHook Module has been installed");
			} // End If

			var encryptedId = CMSApiEncoder.Encrypt(user.UserName, true);
			// Double quotes are stripped from the token before it is URL-encoded. A random number
			// is appended as a fragment.
			var userUrl = $"{hostUrl}{tokenUrl}/User/Get" // User/Get
						  + String.Format("?id={0}", encryptedId)
						  + String.Format("&apiToken={0}", HttpUtility.UrlEncode(apiToken.Replace("\"", "")))
						  + $"#{StaticRandom.Next()}"; // don't cache
			ICMSUser userAuth;
			try
			{
				var get = GetResponse(new Uri(userUrl)).FromJson<ApiResponseGetUser>();
				userAuth = get.Data;
				// A response that reports success and "User Found" but carries no Data becomes a
				// 400. Every other failure below becomes a 401.
				if (get.Success && get.Message == "User Found" && userAuth == null)
				{
					throw new ArgumentNullException("Data");
				}
				if (userAuth != null)
				{
					sessionDnn.UserAuthName = user.UserName;
					sessionDnn.UserName = user.UserName;
					sessionDnn.IsSuperUser = userAuth.IsSuperUser;
					sessionDnn.CMSRoles = userAuth.Roles;
				}
			}
			catch (ArgumentNullException anex)
			{
				return new HttpError(HttpStatusCode.BadRequest, $"Unable to lookup user. Error is {anex.Message}");
			}
			catch (Exception ex)
			{
				return new HttpError(HttpStatusCode.Unauthorized, $"Unable to lookup user. Error is {ex.Message}");
			}

			// The token is set on the session object before the user id is checked, but the
			// failure path below does not save the session.
			sessionDnn.ApiToken = apiToken;
			if (userAuth == null || userAuth.UserId <= 0)
			{
				return new HttpError(HttpStatusCode.Unauthorized, "Unknown DNN Auth Error");
			} // End If
			session.UserAuthId = userAuth.UserId.ToString();
			session.IsAuthenticated = true;
			// This overwrites the previous assignment, so UserAuthId ends up holding UserIdString.
			session.UserAuthId = userAuth.UserIdString;
			authService.SaveSession(session, base.SessionExpiry); // no OnAuthenticated: it loads the API's own auth record of that id, not the CMS's user

			// Success returns 204 with no body.
			return new HttpResult(HttpStatusCode.NoContent);
		} // End Authenticate

		/// <summary>
		/// Makes sure that the provided logged in user is logged into the system
		/// </summary>
		public override bool IsAuthorized(IAuthSession session, IAuthTokens authTokens, Authenticate authenticate = null)
		{
			var user = System.Web.Security.Membership.GetUser();
			// A session that still names a user while no membership user is signed in is sent
			// through the logout branch and refused.
			if (user == null && session?.UserAuthName.IsNullOrEmpty() == false)
			{
				this.Authenticate(null, session, new Authenticate { provider = "logout" });
				return false;
			}
			// The user name comparison is ordinal and case-sensitive.
			return user != null && session?.UserAuthName.IsNullOrEmpty() == false && session.IsAuthenticated &&
					session.UserAuthName.Equals(user.UserName);
		} // End IsAuthorized

		/// <summary>
		/// Determines the host url and the referrer url of the session
		/// </summary>
		protected void Init(IServiceBase authService, ref IAuthSession session, Authenticate request)
		{
			var absoluteUri = authService.Request.AbsoluteUri;
			// Keeps the text before the first "/" found from index 9 onward, which is the scheme
			// plus host. If no such slash exists, IndexOf returns -1 and Substring throws.
			this.hostUrl = absoluteUri.Substring(0, absoluteUri.IndexOf("/", ("https://").Length + 1, StringComparison.Ordinal));
			if (session.ReferrerUrl.IsNullOrEmpty())
			{
				session.ReferrerUrl = request?.Continue ?? authService.Request.GetHeader("Referer");
			}
			// A referrer containing "/auth" (ignoring case) is replaced by RedirectUrl, then by
			// the base URL, then by hostUrl.
			if (session.ReferrerUrl.IsNullOrEmpty() || session.ReferrerUrl.IndexOf("/auth", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				session.ReferrerUrl = this.RedirectUrl
									  ?? HttpHandlerFactory.GetBaseUrl()
									  ?? hostUrl;
			}
		} // End Init

		/// <summary>
		/// WebClient throws WebException on HTTP errors, and Authenticate maps those to code 100.
		/// </summary>
		private static string GetResponse(Uri uri)
		{
			string responseText;
			using (var webClient = new WebClient())
			using (Stream response = webClient.OpenRead(uri))
			{
				if (response == null)
				{
					throw new NullReferenceException("Auth Provider Response stream was null");
				}
				responseText = new StreamReader(response).ReadToEnd();
			}
			return responseText;
		}

		private class StaticRandom
		{
			private static readonly Random Random = new Random();
			private static readonly object SyncLock = new object();

			public static int Next()
			{
				// The lock is needed because System.Random is not thread-safe and one instance is
				// shared by all callers.
				lock (SyncLock)
				{
					return Random.Next();
				}
			}
		}
	}
}
