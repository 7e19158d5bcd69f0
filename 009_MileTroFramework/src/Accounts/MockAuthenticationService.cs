/*
 * Exposes a POST endpoint that replaces the host's AuthFeature plugins with one using a mock
 * credentials provider and an in-memory user store seeded with one test user. Host must be set
 * before the call; a static flag makes repeat calls do nothing.
 */
#region Using Directives

using MileTro.Auth.MockCredentialsProvider;

using ServiceStack;
using ServiceStack.Auth;
using System.Linq;

#endregion

namespace MileTro.Framework.Accounts
{
	#region Request/Response DTOs

	[Route("/auth/EnableMockAuthenticationProvider", "POST", Summary = "Enable a Mock Authentication Provider")]
	public class EnableMockAuthenticationProvider : IReturnVoid
	{ }

	#endregion

	public class MockAuthenticationService : MileTroServiceBase
	{
		#region Fields & Properties

		/// <summary>
		/// Shared by all service instances; set only after the new plugin is added.
		/// </summary>
		private static bool isMockAuthenticationOn;
		public static ServiceStackHost Host { get; set; }

		#endregion

		#region Methods

		[AddHeader(ContentType = "text/plain")]
		public void Any(EnableMockAuthenticationProvider request)
		{
			if (isMockAuthenticationOn) return;

			// ToList copies the matches so removing from Plugins doesn't alter the sequence being
			// enumerated; subclasses of AuthFeature are not matched.
			var authBypassPlugin = Host.Plugins
				.Where(p => p.GetType() == typeof(AuthFeature))
				.ToList();

			foreach (var b in authBypassPlugin)
			{
				Host.Plugins.Remove(b);
			}

			var authRepository = new InMemoryAuthRepository();
			Host.Container.Register<IAuthRepository>(authRepository);
			authRepository.CreateUserAuth(new UserAuth { UserName = "testuser" }, "password");

			var mockCredentialsAuthProvider = new MockCredentialsAuthProvider();
			var authSessionType = typeof(AuthUserSession);

			var authFeature = new AuthFeature(() => (IAuthSession)authSessionType.CreateInstance(),
				new IAuthProvider[]
				{
					mockCredentialsAuthProvider
				},
				null)
			{ HtmlRedirect = null };

			Host.Plugins.Add(authFeature);

			isMockAuthenticationOn = true;
		}
		#endregion
	}
}
