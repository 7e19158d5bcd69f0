using MileTro.Framework;
using Funq;
using ServiceStack;
using ServiceStack.Logging;
using ServiceStack.Logging.Log4Net;
using System.Net;
using System.Reflection;

namespace MileTro
{
    using ServiceStack.Api.Swagger;
    using ServiceStack.Auth;
    using ServiceStack.Configuration;
    using ServiceStack.Data;
    using ServiceStack.Text;
    using ServiceStack.Web;
    using System.Configuration;
    using System.Web;

    /// <summary>
    ///     The ServiceApplication class. This allows better access to the Application global object.
    /// </summary>
    public class ServiceApplication : System.Web.HttpApplication
    {
        /// <summary>
        ///     The ServiceApplication service stack host.
        /// </summary>
        private ServiceAppHost serviceStackHost;

        /// <summary>
        ///     Handles the Application_Start event of the Application control.
        ///     Initializizes the log manager.
        /// </summary>
        protected void Application_Start()
        {
            LogManager.LogFactory = new Log4NetFactory(true);

            // Initialize the application host.
            serviceStackHost = new ServiceAppHost();
            serviceStackHost.Init();

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        public class ServiceAppHost : AppHostBase
        {
            public ServiceAppHost()
                : base(ConfigurationManager.AppSettings["APIName"], typeof(MileTroServiceBase).Assembly)
            {
            }

            public override void Configure(Container container)
            {
                ServiceAppCommon.Configure(this, container);
            }
        }
    }
}
