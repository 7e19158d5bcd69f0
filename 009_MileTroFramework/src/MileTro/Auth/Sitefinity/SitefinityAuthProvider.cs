namespace MileTro.Auth.Sitefinity
{
	using System;
	using System.IO;
	using System.Net;
	using System.Security.Cryptography;

	using ServiceStack;
	using ServiceStack.Auth;
	using ServiceStack.Logging;
	using ServiceStack.Text;
	using ServiceStack.Web;

	using MileTro.Interfaces.Providers.Site;
	using MileTro.Models.Providers.Site;
	using MileTro.Utilities;

	/// <summary>
	/// Authenticates against the user logged into the hosting Sitefinity site
	/// </summary>
	public class SitefinityAuthProvider : AuthProvider
	{
		private string hostUrl;

		/// <summary>
		/// ctor
		/// </summary>
		public SitefinityAuthProvider()
		{
			Provider = "sitefinity";
			AuthRealm = $"/auth/{Provider}";
		}

		/// <summary>
		/// Checks for a logged in user and an API token from the host site
		/// </summary>
		public override object Authenticate(IServiceBase authService, IAuthSession session, Authenticate request)
		{
			var log = LogManager.GetLogger(typeof(SitefinityAuthProvider));

			log.Debug("Authenticating...");

			Init(authService, ref session, request);
			var sessionDnn = (ICMSAuthUserSession)session;

			// Actual Auth
			var user = System.Web.Security.Membership.GetUser();
			if (user == null)
			{
				return new HttpError(HttpStatusCode.Unauthorized, "No Asp.NET User Found");
			}

			var apiToken = !string.IsNullOrEmpty(sessionDnn.ApiToken) ? sessionDnn.ApiToken : GetResponse(new Uri($"{hostUrl}/API/Token/Get")); // Token/Get

			// If we couldn't grab the token...
			if (string.IsNullOrEmpty(apiToken))
			{
				return new HttpError(
					HttpStatusCode.Unauthorized,
					"SF Access Token Request Failed - Verify the CEF SF Module has been installed");
			} // End If

			sessionDnn.UserAuthName = user.UserName;
			sessionDnn.IsAuthenticated = true;
			sessionDnn.ApiToken = apiToken;
			authService.SaveSession(session);

			return new HttpResult(HttpStatusCode.NoContent);
		} // End Authenticate

		/// <summary>
		/// Makes sure that the provided logged in user is logged into the system
		/// </summary>
		public override bool IsAuthorized(IAuthSession session, IAuthTokens authTokens, Authenticate authenticate = null)
		{
			var user = System.Web.Security.Membership.GetUser();
			return user != null && session?.UserAuthName.IsNullOrEmpty() == false && session.IsAuthenticated &&
					session.UserAuthName.Equals(user.UserName);
		} // End IsAuthorized

		/// <summary>
		/// Determines the host url and the referrer url of the session
		/// </summary>
		private void Init(IServiceBase authService, ref IAuthSession session, Authenticate request)
		{
			var absoluteUri = authService.Request.AbsoluteUri;
			this.hostUrl = absoluteUri.Substring(0, absoluteUri.IndexOf("/", ("https://").Length + 1, StringComparison.Ordinal));
			if (session.ReferrerUrl.IsNullOrEmpty())
			{
				session.ReferrerUrl = request?.Continue ?? authService.Request.GetHeader("Referer");
			}
			if (session.ReferrerUrl.IsNullOrEmpty() || session.ReferrerUrl.IndexOf("/auth", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				session.ReferrerUrl = this.RedirectUrl
				                      ?? HttpHandlerFactory.GetBaseUrl()
				                      ?? hostUrl;
			}
		} // End Init

		private static string GetResponse(Uri uri)
		{
			var responseText = string.Empty;
			try
			{
				using (var webClient = new WebClient())
				using (Stream response = webClient.OpenRead(uri))
				{
					if (response == null)
					{
						throw new NullReferenceException("Auth Provider Response stream was null");
					}
					responseText = new StreamReader(response).ReadToEnd();
				}
			}
			catch (Exception ex)
			{
				Log.Debug($"Get Response Exception: {ex.Message}");
			}
			return responseText;
		}
	}
}
