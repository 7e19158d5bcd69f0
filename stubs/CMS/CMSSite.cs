// Stand-in for the CMS site (DNN) at SystemValues.SiteRootUrl, which isn't available here; whoever runs the API's jobs starts it.
// On that loopback address it answers the CMS's Token/Get and User/Get under SystemValues.AuthenticationPathToSuppress, which the
// DNN sign-in calls back (a token it issued; the user of the encoded name, from the membership stand-in), and serves the files under
// the program's folder: the mail templates (009's Templates/Email, copied there). The API hosted on the site (MileTro.DNN.APIBaseUrl
// /auth/...) is answered by the handler its starter gives.
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Net;
using System.Web.Security;
using ServiceStack;
using ServiceStack.Text;
using MileTro.Models.Providers.Site;
using MileTro.Utilities;

namespace MileTro.Integration.Site
{
	public static class CMSSite
	{
		private static readonly ConcurrentDictionary<string, bool> Tokens = new ConcurrentDictionary<string, bool>();

		/// <summary>Starts the site; api answers a request for the API's /auth/{provider} with the body to send.</summary>
		public static void Start(Func<HttpListenerContext, object> api)
		{
			var web = new HttpListener();
			web.Prefixes.Add(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + "/");
			web.Start();
			new System.Threading.Thread(() => { for (;;) Answer(web.GetContext(), api); }) { IsBackground = true }.Start();
		}

		private static void Answer(HttpListenerContext context, Func<HttpListenerContext, object> api)
		{
			var url = context.Request.Url.AbsolutePath;
			var cms = ConfigurationManager.AppSettings["SystemValues.AuthenticationPathToSuppress"];
			object response = null;
			if (url.StartsWith(ConfigurationManager.AppSettings["MileTro.DNN.APIBaseUrl"] + "/auth/"))
			{
				response = api(context);
			}
			else if (url == cms + "/Token/Get")
			{
				var token = Guid.NewGuid().ToString("N");
				Tokens[token] = true;
				response = token;
			}
			else if (url == cms + "/User/Get")
			{
				var user = Tokens.ContainsKey(context.Request.QueryString["apiToken"] ?? "") ? Membership.GetUser(CMSApiEncoder.Decrypt(context.Request.QueryString["id"], false)) : null;
				response = new ApiResponseGetUser { Success = user != null, Message = user != null ? "User Found" : "User Not Found",
					Data = user == null ? null : new CMSUser { UserId = (int)user.ProviderUserKey, UserIdString = user.ProviderUserKey.ToString(), Roles = new string[0] } };
			}
			if (response != null)
			{
				context.Response.ContentType = MimeTypes.Json;
				JsonSerializer.SerializeToStream(response, context.Response.OutputStream);
				context.Response.Close();
				return;
			}
			var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, url.TrimStart('/'));
			var body = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
			context.Response.StatusCode = body.Length > 0 ? 200 : 404;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
