using System;
using ServiceStack;
using ServiceStack.Auth;
using ServiceStack.Web;

namespace MileTro.Auth.MockCredentialsProvider
{
	/// <summary>
	/// Credentials provider that clears the session when authentication fails
	/// </summary>
	public class MockCredentialsAuthProvider : CredentialsAuthProvider
	{
		/// <summary>
		/// Authenticates with the base credentials provider, clearing the session on failure
		/// </summary>
		public override object Authenticate(IServiceBase authService, IAuthSession session, Authenticate request)
		{
			try
			{
				var result = base.Authenticate(authService, session, request);
				return result;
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
		/// Denies sessions that are not authenticated
		/// </summary>
		public override bool IsAuthorized(IAuthSession session, IAuthTokens tokens, Authenticate request = null)
		{
			var result = base.IsAuthorized(session, tokens, request);
			if (session != null && !session.IsAuthenticated)
			{
				return false;
			}

			return result;
		}
	}
}
