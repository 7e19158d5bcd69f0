using ServiceStack;
using ServiceStack.Auth;
using ServiceStack.Host;
using ServiceStack.Testing;
using ServiceStack.Text;
using System.Configuration;
using MileTro.Models.Providers.Site;
using MileTro.Utilities;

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

        /// <summary>
        /// The site at SiteRootUrl (localhost), standing in for the CMS site: the e-mail templates (009's, copied next to the tests),
        /// the CMS's Token/Get and User/Get under AuthenticationPathToSuppress that the DNN provider calls back, and the API's own
        /// /auth/{provider} under MileTro.DNN.APIBaseUrl that the tokenized sign-in posts to, answered by the auth service in-process.
        /// </summary>
        static void ServeTemplates()
        {
            var web = new System.Net.HttpListener();
            web.Prefixes.Add(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + "/");
            web.Start();
            new System.Threading.Thread(() =>
            {
                for (;;)
                {
                    var context = web.GetContext();
                    var url = context.Request.Url.AbsolutePath;
                    var cms = ConfigurationManager.AppSettings["SystemValues.AuthenticationPathToSuppress"];
                    object response = null;
                    if (url.StartsWith(ConfigurationManager.AppSettings["MileTro.DNN.APIBaseUrl"] + "/auth/"))
                    {
                        var dto = JsonSerializer.DeserializeFromStream<Authenticate>(context.Request.InputStream);
                        response = HostContext.ServiceController.Execute(dto, new BasicRequest(dto));
                        var result = response as ServiceStack.Web.IHttpResult; // a refusal comes back as an HttpError
                        if (result != null)
                        {
                            context.Response.StatusCode = result.Status;
                            response = result.Response;
                        }
                    }
                    else if (url == cms + "/Token/Get")
                    {
                        response = System.Guid.NewGuid().ToString("N");
                    }
                    else if (url == cms + "/User/Get")
                    {
                        var user = System.Web.Security.Membership.GetUser(CMSApiEncoder.Decrypt(context.Request.QueryString["id"], false));
                        response = new ApiResponseGetUser { Success = user != null, Message = user != null ? "User Found" : "User Not Found",
                            Data = user == null ? null : new CMSUser { UserId = (int)user.ProviderUserKey, UserIdString = user.ProviderUserKey.ToString(), Roles = new string[0] } };
                    }
                    if (response != null)
                    {
                        context.Response.ContentType = MimeTypes.Json;
                        JsonSerializer.SerializeToStream(response, context.Response.OutputStream);
                        context.Response.Close();
                        continue;
                    }
                    var path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, url.TrimStart('/'));
                    var body = System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : new byte[0];
                    context.Response.StatusCode = body.Length > 0 ? 200 : 404;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
