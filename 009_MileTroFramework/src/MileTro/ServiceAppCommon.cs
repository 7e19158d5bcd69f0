/*
 * Sets up the ServiceStack host in one pass. It routes dependency lookups to an adapter, adds
 * session, Swagger and CORS plugins, and builds an auth feature with four providers backed by an
 * in-memory user store seeded with one account. It then installs two filters: one stops ASP.NET
 * forms redirects, and the other demands an API key on non-local calls to request types marked for
 * authentication. The host's own Configure override calls this once during Init.
 */
namespace MileTro
{
    using MileTro.Auth;
    using MileTro.Auth.DalrafenConnectCredentialsProvider;
    using MileTro.Auth.DNN;
    using MileTro.Auth.TokenizedCredentialsProvider;
    using MileTro.Framework;
    using ServiceStack;
    using ServiceStack.Api.Swagger;
    using ServiceStack.Auth;
    using ServiceStack.Configuration;
    using ServiceStack.Data;
    using ServiceStack.Text;
    using ServiceStack.Web;
    using System.Configuration;
    using System.Linq;
    using System.Web;

    public class ServiceAppCommon
    {
        /// <summary>
        /// Configures the specified application host.
        /// </summary>
        /// <param name="appHost">The application host.</param>
        /// <param name="container">The container.</param>
        public static void Configure(ServiceStackHost appHost, Funq.Container container)
        {
            // Lookups that Funq cannot satisfy fall through to the adapter, which reads from the
            // StructureMap container held by RegistryLoader.
            container.Adapter = new StructureMapContainerAdapter();

            appHost.Plugins.Add(new SessionFeature());
            appHost.Plugins.Add(new SwaggerFeature());
            // Any origin is allowed, but only GET, POST and OPTIONS; the custom headers, including
            // X-ApiKey, are listed so browsers may send them cross-origin.
            appHost.Plugins.Add(new CorsFeature("*", "GET, POST, OPTIONS", "Origin, X-Requested-With, Content-Type, Accept, X-ApiKey, X-ss-pid, X-ss-opt, cef-database-server, cef-database-catalog"));

            // Provide an authentication mechanism.
            IAuthProvider dnnAuthProvider = new DNNAuthProvider();
            // The type is kept and instantiated through CreateInstance in the session factory
            // below, so each new session is a CMSAuthUserSession.
            var authSessionType = typeof(CMSAuthUserSession);

            var appSettings = new AppSettings(); //Reads from Web.Config

            //Used when user authentication functionality is needed.

            var userRep = new InMemoryAuthRepository();
            appHost.Container.Register<IAuthRepository>(userRep);
            // The seeded account takes its id and password from constants on the connect provider,
            // and it lives only as long as the process because the store is in memory.
            userRep.CreateUserAuth(new UserAuth() { UserName = "DalrafenConnect", Id = DalrafenConnectCredentialsAuthProvider.CC_DEFAULT_USERID }, DalrafenConnectCredentialsAuthProvider.CC_DEFAULT_PASSWORD);

            var authFeature = new AuthFeature(() => (IAuthSession)authSessionType.CreateInstance(),
                                              new IAuthProvider[] 
                                              {
                                                    dnnAuthProvider,                                               
                                                    new TokenizedCredentialsAuthProvider(),
                                                    new DalrafenConnectCredentialsAuthProvider(), // Goto to /auth/provider_name
                                                    new CredentialsAuthProvider(appSettings), //Most Basic
                                              }
                          );

            // With no HTML redirect, unauthenticated callers receive a plain 401 instead of being
            // sent to a login page.
            authFeature.HtmlRedirect = null;
            appHost.Plugins.Add(authFeature);

            appHost.PreRequestFilters.Add((req, res) =>
            {
                var response = res.OriginalResponse as HttpResponseBase;
                // The cast succeeds only when running under ASP.NET; otherwise it yields null and
                // the response is left as is.
                if (response != null) response.SuppressFormsAuthenticationRedirect = true;
            });

            // Add a request filter for api enabling
            appHost.GlobalRequestFilters.Add((req, res, dto) =>
            {
                // Allow for local requests but don't allow for external requests.
                if (req.IsLocal)
                {
                    return;
                }
                else
                {
                    // Check if filter has attribute and skip that as well.
                    object[] attributes = dto.GetType().GetCustomAttributes(typeof(AuthenticateAttribute), false);
                    // The false argument ignores inherited attributes, so only DTO types that
                    // carry AuthenticateAttribute directly reach the key check; all other types
                    // pass.
                    if (attributes.Length == 0)
                    {
                        return;
                    }

                    // The header wins over a query or form parameter of the same name.
                    string apiKey = req.Headers["X-ApiKey"] ?? req.GetParam("X-ApiKey");

                    // Otherwise, go through several checks regarding the API key.
                    if (apiKey == null || apiKey != ConfigurationManager.AppSettings["APIKey"])
                    {
                        // A missing key, or one that differs in any character from the APIKey app
                        // setting, ends the request with 401.
                        throw HttpError.Unauthorized("Unauthorized");
                    }
                }
            });

            #region ssPipelineHooks

            //prevents the login pages from popping up every time
            SuppressFormsAuthenticationRedirectModule.PathToSupress = ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.AuthenticationPathToSuppress"];

            #endregion
        }
    }
}
