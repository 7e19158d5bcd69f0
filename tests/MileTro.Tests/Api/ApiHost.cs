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
                    host = new BasicAppHost();
                    host.Init();
                    ServeTemplates();
                }
            }
            var request = new BasicRequest();
            if (session != null)
            {
                request.Items[SessionFeature.RequestItemsSessionKey] = session;
            }
            return new T { Request = request };
        }

        /// <summary>The site at SiteRootUrl (localhost:8089) that the e-mail templates are fetched from: 009's templates, copied next to the tests.</summary>
        static void ServeTemplates()
        {
            var web = new System.Net.HttpListener();
            web.Prefixes.Add("http://localhost:8089/");
            web.Start();
            new System.Threading.Thread(() =>
            {
                for (;;)
                {
                    var context = web.GetContext();
                    var path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, context.Request.Url.AbsolutePath.TrimStart('/'));
                    var body = System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : new byte[0];
                    context.Response.StatusCode = body.Length > 0 ? 200 : 404;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
