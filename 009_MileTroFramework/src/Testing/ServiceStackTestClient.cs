/*
 * Base class for integration tests that run a live self-hosted API and call it over JSON. The host
 * and client are static, so the first test object starts the host and builds the client, and later
 * objects reuse both. Each constructor then enables the mock authentication provider and logs in.
 * DoInvalidLogin logs out, then checks that bad credentials are rejected.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using MileTro.Framework.Accounts;
using ServiceStack;
using ServiceStack.Auth;

namespace MileTro.Framework.Testing
{
	public abstract class ServiceStackTestClient
	{
		/// <summary>
		/// This is an instance field, so each new test object starts as not logged in even though
		/// Host and Client are shared. Because of that, every constructor runs DoValidLogin.
		/// </summary>
		private bool isLoggedIn;

		protected const string ListeningOn = "http://localhost:1337/";

		protected static TestAppHost Host { get; set; }

		protected static JsonServiceClient Client { get; set; }

		protected string Username => "testuser";

		protected string Password => "password";

		protected ServiceStackTestClient()
		{
			if (Host == null)
			{
				Host = new TestAppHost();
				Host.Init();
				Host.ServiceExceptionHandlers.Add(
					(req, request, exception) =>
					{
						// Writes a TeamCity service message so the build log shows each service
						// exception. The handler only logs it.
						Console.WriteLine("##teamcity[message text='" + exception.Message + "' errorDetails='" + exception + "' status='ERROR']");
						return null;
					}
				);
				Host.Start(ListeningOn);
			}
			//Init/Start only has to happen the first time. After that, the constructor only has to make sure the authentication is set up properly.
			if (Client == null)
			{
				Client = new JsonServiceClient(ListeningOn)
				{
					AlwaysSendBasicAuthHeader = true,
					HandleCallbackOnUiThread = true,
					EmulateHttpViaPost = true,
					UserName = Username,
					Password = Password
				};
				// The API key is read from app settings under APIKey and sent as a header on every
				// request.
				Client.Headers.Add("X-ApiKey", ConfigurationManager.AppSettings["APIKey"]);
			}
			//Allow Authentication by Username/Password
			Client.Post(new EnableMockAuthenticationProvider());
			//Log them in if they aren't logged in
			if (!isLoggedIn) DoValidLogin();
		}

		protected void DoValidLogin()
		{
			//The simple authentication process for ServiceStack
			Client.Post(new Authenticate
			{
				provider = CredentialsAuthProvider.Name,
				UserName = Username,
				Password = Password
			});
			isLoggedIn = true;
		}

		protected void DoInvalidLogin()
		{
			try
			{
				if (isLoggedIn)
					Client.Post(new Authenticate { provider = "logout" });
				isLoggedIn = false;
				Client.Post(new Authenticate
				{
					provider = CredentialsAuthProvider.Name,
					UserName = "BadLogin",
					Password = "BadPassword"
				});
				// This line runs only if the bad login succeeds. It is a plain Exception, which
				// the WebServiceException catch below does not catch, so it escapes and fails the
				// test.
				throw new Exception("The above authentication should have thrown a WebServiceException");
			}
			catch (WebServiceException e)
			{
				// Debug.Assert runs only in debug builds, so the message check is skipped
				// otherwise.
				Debug.Assert(e.Message == "Invalid UserName or Password");
			}
		}
	}
}
