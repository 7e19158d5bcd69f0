using ServiceStack;
using ServiceStack.Auth;
using ServiceStack.Host;
using ServiceStack.Testing;
using ServiceStack.Text;
using System.Configuration;
using MileTro.Integration.Site;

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

        /// <summary>The port of the tests' SMTP server, as the mail settings name it.</summary>
        public static int SmtpPort => ((System.Net.Configuration.SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).Network.Port;

        public static T Service<T>(IAuthSession session = null) where T : ServiceStack.Service, new()
        {
            lock (Gate)
            {
                if (host == null)
                {
                    host = new BasicAppHost { ConfigureAppHost = h => ServiceAppCommon.Configure(h, h.Container) };
                    host.Init();
                    CMSSite.Start(AnswerAuth);
                }
            }
            var request = new BasicRequest();
            if (session != null)
            {
                request.Items[SessionFeature.RequestItemsSessionKey] = session;
            }
            return new T { Request = request };
        }

        /// <summary>The API's own /auth/{provider} on the CMS site, which the tokenized sign-in posts to: answered by the auth service in-process.</summary>
        static object AnswerAuth(System.Net.HttpListenerContext context)
        {
            var dto = JsonSerializer.DeserializeFromStream<Authenticate>(context.Request.InputStream);
            var response = HostContext.ServiceController.Execute(dto, new BasicRequest(dto));
            var result = response as ServiceStack.Web.IHttpResult; // a refusal comes back as an HttpError
            if (result == null) return response;
            context.Response.StatusCode = result.Status;
            return result.Response;
        }
    }
}
