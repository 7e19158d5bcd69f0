/*
 * Sends the desktop app's requests to the shop's web API and turns the JSON replies into models.
 * LoginUser, CanSyncDevice and SyncDevice each serialize their input with JSonSerializer, post it
 * through SendPostRequest and deserialize the body. They return null when no body comes back. All
 * posts share one CookieContainer, so the session cookie received at sign-in travels with later
 * posts from the same instance.
 */
using FENLAZO.PC.Models;
using MileTro.Models;
using MileTro.Models.Devices;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Media.TextFormatting;

namespace FENLAZO.PC.Core
{
    public class QueryManager
    {
        private JSonSerializer _serializer;
        private string _contentType;
        private static QueryManager _instance;
        /// <summary>
        /// Creates the instance on first call and returns that same one afterwards, so every caller
        /// shares its CookieJar. The constructor is public, though, and a separately built
        /// QueryManager has its own jar.
        /// </summary>
        public static QueryManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new QueryManager();
            }
            return _instance;
        }

        #region Calls Properties

        /// <summary>
        /// The siteUrl app setting must be an absolute URL. If it is missing, new Uri(BaseUrl)
        /// throws on the first request.
        /// </summary>
        private static readonly string BaseUrl = ConfigurationManager.AppSettings["siteUrl"];
        private static readonly string ApiUrl = $"{BaseUrl}/DesktopModules/MileTro/API";

        /// <summary>
        /// Used by SendPostRequest's handler, so cookies the server sets on a post are sent with
        /// later posts. SendGetRequest does not use this jar.
        /// </summary>
        CookieContainer CookieJar = new CookieContainer();
        private readonly string URL_SignIn = $"{ApiUrl}/LoginUser/";
        private readonly string URL_GetCurrentUser = $"{ApiUrl}/CurrentUser/";
        private readonly string URL_UpdateUser = $"{ApiUrl}/UpdateUser/";
        private readonly string URL_CreateUser = $"{ApiUrl}/CreateUser/";
        private readonly string URL_ChangePassord = $"{ApiUrl}/User/ChangePassword/";
        private readonly string URL_SyncDevice = $"{ApiUrl}/Device/Sync";
        private readonly string URL_CanSyncDevice = $"{ApiUrl}/Device/CanSync";

        #endregion

        public QueryManager()
        {
            _serializer = new JSonSerializer();
            _contentType = "application/json";
        }

        /// <summary>
        /// Called on each new HttpClient, so every header is added exactly once per client. It also
        /// puts a language cookie for the site into CookieJar, using the current culture name.
        /// </summary>
        void InitHttpClient(HttpClient client)
        {
            var cultureInfo = CultureInfo.DefaultThreadCurrentCulture ?? CultureInfo.CurrentCulture;

            // Adding the client culture header to the http client
            client.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue(cultureInfo.Name));

            var cookie = new CookieCollection();
            cookie.Add(new Cookie("language", cultureInfo.Name));
            CookieJar.Add(new Uri(BaseUrl), cookie);

            // GetEntryAssembly can return null in some hosts; the executing assembly is the
            // fallback whose file ProductVersion is sent.
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            client.DefaultRequestHeaders.Add("Accept", _contentType);
            client.DefaultRequestHeaders.Add("X-Client-Version", fileVersionInfo.ProductVersion);
            client.DefaultRequestHeaders.Add("X-Client-Platform", "PC");
            client.BaseAddress = new Uri(BaseUrl);
        }

        private async Task<string> SendGetRequest(string url)
        {

            using (var client = new HttpClient())
            {
                InitHttpClient(client);
                client.BaseAddress = new Uri(BaseUrl);
                // Exceptions from GetAsync are not caught and reach the caller.
                HttpResponseMessage response = await client.GetAsync(url);
                // Only status 200 returns the body. For example, a 201 or 204 reply counts as
                // success but falls through to null.
                if (response.IsSuccessStatusCode && response.StatusCode == HttpStatusCode.OK)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    return json;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies a cookie into WPF's (WinINet's) store. A replaceable seam, so the requests also run
        /// where WPF can't load (tests under Mono).
        /// </summary>
        public static Action<Uri, string> SetAppCookie = (uri, cookie) => System.Windows.Application.SetCookie(uri, cookie);

        private async Task<string> SendPostRequest(string url, string data)
        {
            // Sharing CookieJar through this handler is what lets the sign-in session carry over
            // to CanSync and Sync posts.
            var handler = new HttpClientHandler()
            {
                CookieContainer = CookieJar,
                UseCookies = true,
                UseDefaultCredentials = false,
            };

            using (var client = new HttpClient(handler))
            {
                InitHttpClient(client);
                client.BaseAddress = new Uri(BaseUrl);

                try
                {
                    // With ConfigureAwait(false), the rest of the method is not brought back to
                    // the caller's context.
                    HttpResponseMessage response = await client.PostAsync(url, new StringContent(data, Encoding.UTF8, _contentType)).ConfigureAwait(false);

                    var ssId = "";
                    // Takes the value of the last ss-id cookie stored for the base URL. It stays
                    // empty when the server has set none.
                    foreach (Cookie c in CookieJar.GetCookies(new Uri(BaseUrl)))
                    {
                        if (c.Name == "ss-id")
                        {
                            ssId = c.Value;
                        }
                    }

                    // Set the cookie for current WPF acess
                    SetAppCookie(new Uri(BaseUrl), $"ss-id={ssId}");

                    if (response.IsSuccessStatusCode && response.StatusCode == HttpStatusCode.OK)
                    {
                        var json = await response.Content.ReadAsStringAsync();
                        return json;
                    }

                    // Any non-200 reply becomes an exception that the catch below swallows, so
                    // network errors and error statuses both end in a null return.
                    throw new Exception(response.ReasonPhrase);
                }
                catch(Exception ex)
                {
                    System.Diagnostics.Trace.TraceError("POST " + url + " failed: " + ex);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null when the post fails, and also when the reply body is not valid JSON for the
        /// model.
        /// </summary>
        public async Task<LoginUserResponseModel> LoginUser(LoginUserModel model)
        {
            try
            {
                var json = _serializer.SerializeObject(model);
                var ret = await SendPostRequest(URL_SignIn, json);
                if (ret != null)
                {
                    LoginUserResponseModel response = _serializer.DeserializeObject<LoginUserResponseModel>(ret);
                    return response;
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.TraceError("LoginUser failed: " + ex);
            }
            return null;
        }

        public async Task<DeviceModel> SyncDevice(DeviceModel model)
        {
            // A failed post, or a body that cannot be deserialized, yields null, so the caller
            // does not take it for a stored upload.
            var response = new DeviceModel();
            try
            {
                model.TypeName = "GlucoseMeter";
                // For the user CanSync answers (a clinician's patient), as the phone sends it
                var canSync = await CanSyncDevice(model.CustomKey);
                model.UserID = canSync?.UserID > 0 ? canSync.UserID : model.UserID;
                var json = _serializer.SerializeObject(model);
                var ret = await SendPostRequest(URL_SyncDevice, json);
                if (ret != null)
                {
                    response = _serializer.DeserializeObject<DeviceModel>(ret);
                    return response;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns null when the post fails or the reply cannot be read as a
        /// DeviceSyncStatusResponse.
        /// </summary>
        public async Task<DeviceSyncStatusResponse> CanSyncDevice(string serialNumber)
        {
            try
            {
                var syncModel = new CanSyncModel
                {
                    DeviceSerialNumber = serialNumber,
                };
                var json = _serializer.SerializeObject(syncModel);
                var ret = await SendPostRequest(URL_CanSyncDevice, json).ConfigureAwait(false);
                if (ret != null)
                {
                    var response = _serializer.DeserializeObject<DeviceSyncStatusResponse>(ret);
                    return response;
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.TraceError("CanSyncDevice failed: " + ex);
            }
            return null;
        }
    }
}
