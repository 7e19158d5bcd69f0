/*
 * Self-hosts the API on an HTTP listener for tests, with camel-case JSON, the shared app setup and
 * debug mode switched on.
 */
using System.Reflection;
using Funq;
using ServiceStack;
using ServiceStack.Text;

namespace MileTro.Framework.Testing
{
	public class TestAppHost : AppHostHttpListenerBase
	{
		public TestAppHost()
			: base("Dalrafen Ecommerce Framework API (Test)", typeof(TestAppHost).Assembly)
		{
		}

		public override void Configure(Container container)
		{
			JsConfig.EmitCamelCaseNames = true;

			ServiceAppCommon.Configure(this, container);
			// This hands the host to the mock authentication service for the
			// EnableMockAuthenticationProvider call made by the test client.
			Accounts.MockAuthenticationService.Host = this;
			SetConfig(new HostConfig
			{
				DebugMode = true,
			});
		}
	}
}
