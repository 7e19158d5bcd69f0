namespace MileTro.Auth.DalrafenConnectCredentialsProvider
{
	using System;
	using System.Collections.Generic;

	using ServiceStack;
	using ServiceStack.Auth;
	using ServiceStack.Configuration;
	using ServiceStack.Text;
	using ServiceStack.Web;

	/// <summary>
	/// Provides a way to authenticate using basic auth (i.e. Username + Password)
	/// </summary>
	public class DalrafenConnectCredentialsAuthProvider : AuthProvider
	{
		/// <summary>
		/// Gets the provider name.
		/// </summary>
		/// <value>The provider.</value>
		public static string Name => "DalrafenConnectCredentialsAuthProvider";

		/// <summary>
		/// Gets the prvider authentication realm.
		/// </summary>
		/// <value>The realm.</value>
		public static string Realm => "auth/DalrafenConnectCredentialsAuthProvider";

		/// <summary>
		/// The user ID and password of the DalrafenConnect user (the password is the MileTro.DalrafenConnect.Password setting).
		/// </summary>
		public const int CC_DEFAULT_USERID = -1;
		public static readonly string CC_DEFAULT_PASSWORD = System.Configuration.ConfigurationManager.AppSettings["MileTro.DalrafenConnect.Password"];

		/// <summary>
		/// Initializes a new instance of the <see cref="DalrafenConnectCredentialsAuthProvider"/> class.
		/// </summary>
		public DalrafenConnectCredentialsAuthProvider()
		{
			this.Provider = Name;
			this.AuthRealm = Realm;
		}

		/// <summary>
		/// Initializes an instance of the <see cref="DalrafenConnectCredentialsAuthProvider"/> class with the specified settings.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <param name="authRealm">The authentication realm.</param>
		/// <param name="oAuthProvider">The OAuth provider.</param>
		public DalrafenConnectCredentialsAuthProvider(IAppSettings appSettings, string authRealm, string oAuthProvider)
			: base(appSettings, authRealm, oAuthProvider) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DalrafenConnectCredentialsAuthProvider"/> class.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		public DalrafenConnectCredentialsAuthProvider(IAppSettings appSettings)
			: base(appSettings, Realm, Name) { }

		/// <summary>
		/// Logs in the specified authService.
		/// </summary>
		/// <param name="authService">The authentication service.</param>
		/// <param name="session">The session.</param>
		/// <param name="request">The request.</param>
		/// <returns>System.Object.</returns>
		public override object Authenticate(IServiceBase authService, IAuthSession session, Authenticate request)
		{
			try
			{
				if (request.UserName != "DalrafenConnect" || request.Password != CC_DEFAULT_PASSWORD)
				{
					throw new UnauthorizedAccessException();
				}

				session.IsAuthenticated = true;
				session.UserAuthName = request.UserName;
				session.UserName = request.UserName;
				session.UserAuthId = request.UserName;
				authService.SaveSession(session, SessionExpiry);
				OnAuthenticated(authService, session, null, null);

				return new AuthenticateResponse
				{
					UserId = "-1",
					UserName = request.UserName,
					SessionId = session.Id,
					ReferrerUrl = this.RedirectUrl
				};
			}
			catch (Exception)
			{
				session.IsAuthenticated = false;
				session.UserName = null;
				session.Id = null;
				session.UserAuthId = null;
				session.UserAuthName = null;
				authService.SaveSession(session);

				throw;
			}
		}

		/// <summary>
		/// Determines whether the specified session is authorized.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="tokens">The tokens.</param>
		/// <param name="request">The request.</param>
		/// <returns><c>true</c> if the specified session is authorized; otherwise, <c>false</c>.</returns>
		public override bool IsAuthorized(IAuthSession session, IAuthTokens tokens, Authenticate request = null)
		{
			var authorized = session != null && session.IsAuthenticated && (
				!string.IsNullOrWhiteSpace(session.UserAuthName)
				|| !string.IsNullOrWhiteSpace(session.UserName));

			if (session != null && !session.IsAuthenticated)
			{
				return false;
			}

			return authorized;
		}

		/// <summary>
		/// Called when [authenticated].
		/// </summary>
		/// <param name="authService">The authentication service.</param>
		/// <param name="session">The session.</param>
		/// <param name="tokens">The tokens.</param>
		/// <param name="authInfo">The authentication information.</param>
		/// <returns>IHttpResult.</returns>
		public override IHttpResult OnAuthenticated(IServiceBase authService, IAuthSession session, IAuthTokens tokens, Dictionary<string, string> authInfo)
		{
			var userSession = session as AuthUserSession;
			if (userSession != null)
			{
				this.LoadUserAuthInfo(userSession, tokens, authInfo);
				HostContext.TryResolve<IAuthMetadataProvider>().SafeAddMetadata(tokens, authInfo);
				this.LoadUserAuthFilter?.Invoke(userSession, tokens, authInfo);
			}

			var authRepo = authService.TryResolve<IAuthRepository>();
			if (CustomValidationFilter != null)
			{
				var authCtx = new AuthContext
				{
					Service = authService,
					AuthProvider = this,
					Session = session,
					AuthTokens = tokens,
					AuthInfo = authInfo,
					AuthRepository = authRepo
				};
				var customValidRedirect = CustomValidationFilter(authCtx);
				if (customValidRedirect != null)
				{
					authService.RemoveSession();
					return customValidRedirect;
				}
			}

			if (authRepo != null)
			{
				if (tokens != null)
				{
					authInfo.ForEach((x, y) => tokens.Items[x] = y);
					session.UserAuthId = authRepo.CreateOrMergeAuthSession(session, tokens).UserAuthId.ToString();
				}

				foreach (var oAuthToken in session.ProviderOAuthAccess)
				{
					var authProvider = AuthenticateService.GetAuthProvider(oAuthToken.Provider) as OAuthProvider;
					if (authProvider == null) continue;
					authProvider.LoadUserOAuthProvider(session, oAuthToken);
				}

				// We don't want to include Cookies in pre-compressed cached Responses, so write directly to Response
				var httpRes = authService.Request.Response as IHttpResponse;
				httpRes?.Cookies.AddPermanentCookie(HttpHeaders.XUserAuthId, session.UserAuthId);

				var referrerRedirect = ValidateAccount(authService, authRepo, session, tokens);
				if (referrerRedirect != null)
				{
					return referrerRedirect;
				}
			}

			try
			{
				session.IsAuthenticated = true;
				session.OnAuthenticated(authService, session, tokens, authInfo);
				this.AuthEvents.OnAuthenticated(authService.Request, session, authService, tokens, authInfo);
			}
			finally
			{
				authService.SaveSession(session, SessionExpiry);
			}
			return null;
		}
	}
}
