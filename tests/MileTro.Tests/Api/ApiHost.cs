using ServiceStack;
using ServiceStack.Auth;
using ServiceStack.Host;
using ServiceStack.Testing;

// The tests share one database: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MileTro.Tests.Api
{
    /// <summary>
    /// Calls the API's services in-process, as ServiceStack's own in-process tests do: the API's ServiceAppHost
    /// can't start past ServiceStack's licence quota, so a BasicAppHost with no services of its own stands in for
    /// the host's context, and each service is created with its Request set and resolves its workflows through RegistryLoader.
    /// </summary>
    public static class ApiHost
    {
        static readonly object Gate = new object();
        static BasicAppHost host;

        public static T Service<T>(IAuthSession session = null) where T : ServiceStack.Service, new()
        {
            lock (Gate)
            {
                if (host == null)
                {
                    // The database first: under Mono, EF no longer finds the test's config once the host has initialised.
                    using (var db = new MileTro.DataModel.MileTroEntities()) db.Database.Initialize(false);
                    // Under Mono, System.Web puts its own config system in (with no Web.config to read) as the host initialises: the test's is put back.
                    var configSystem = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                    var testConfig = configSystem?.GetValue(null);
                    host = new BasicAppHost();
                    host.Init();
                    if (testConfig != null) configSystem.SetValue(null, testConfig);
                }
            }
            var request = new BasicRequest();
            if (session != null)
            {
                request.Items[SessionFeature.RequestItemsSessionKey] = session;
            }
            return new T { Request = request };
        }
    }
}
