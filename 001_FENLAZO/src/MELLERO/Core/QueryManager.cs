/*
 * Talks to a JSON web API rooted at the siteUrl app setting: public methods serialize a request
 * model, post it, and deserialize the reply into a response model. GetInstance lazily creates one
 * shared QueryManager, whose CookieContainer is reused by every POST, so cookies the server sets
 * on one call go out with the next. InitHttpClient runs before each request to add headers and a
 * language cookie, and after each POST the ss-id cookie is copied into the WPF application cookie
 * store. Failures end as null, except in SyncDevice, which returns an empty DeviceModel.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using MileTro.Models.Request;
using MileTro.Models;
using System.Net.Http;
using System.Net;
using System.Net.Http.Headers;
using MileTro.Models.Devices;
using MELLERO.Models;
using MileTro.Models.Request.ApplicationUsers;
using System.Timers;
using System.Globalization;
using MileTro.Models.Response.ApplicationUsers;
using System.Text;
using MileTro.Models.DataConversion;
using System.Windows;

namespace MELLERO.Core
{
    public class QueryManager
    {
        private JSonSerializer _serializer;

        private string _contentType;

        private static QueryManager _instance;

        /// <summary>
        /// Read once when the type initializes; if the siteUrl key is missing this is null, ApiUrl
        /// becomes just the relative path, and new Uri(BaseUrl) throws when a request is prepared.
        /// </summary>
        private static readonly string BaseUrl = ConfigurationManager.AppSettings["siteUrl"];
        private static readonly string ApiUrl = BaseUrl + "/DesktopModules/MileTro/API";

        public static QueryManager GetInstance()
        {
            if (_instance == null) _instance = new QueryManager();
            return _instance;
        }

        /// <summary>
        /// Shared by the handler of every POST so session cookies persist across calls; it also
        /// receives the language cookie on each InitHttpClient call.
        /// </summary>
        private CookieContainer CookieJar = new CookieContainer();

        /// <summary>
        /// Endpoint example: with siteUrl set to S, sign-in posts to
        /// S/DesktopModules/MileTro/API/LoginUser/.
        /// </summary>
        private readonly string URL_SignIn = ApiUrl + @"/LoginUser/";
        private readonly string URL_GetCurrentUser = ApiUrl + @"/CurrentUser/";
        private readonly string URL_UpdateUser = ApiUrl + @"/UpdateUser/";
        private readonly string URL_CreateUser = ApiUrl + @"/CreateUser/";
        private readonly string URL_ChangePassord = ApiUrl + @"/User/ChangePassword/";
        private readonly string URL_SyncDevice = ApiUrl + @"/Device/Create";
        private readonly string URL_CanSyncDevice = ApiUrl + @"/Device/CanSync";

        public QueryManager()
        {
            _serializer = new JSonSerializer();
            _contentType = "application/json";
        }

        /// <summary>
        /// Prepares a new client with a culture-based Accept-Language header, Accept set to the
        /// JSON content type, client version and platform headers, and the base address; the
        /// language cookie goes into CookieJar, which only POST clients use.
        /// </summary>
        private void InitHttpClient(HttpClient client)
        {
            //Culture/language info  
            var cultureInfo = (CultureInfo.DefaultThreadCurrentCulture ?? CultureInfo.CurrentCulture);
            // Uses the thread default culture when one has been set, otherwise the current
            // culture; for example, a culture named en-US gives Accept-Language: en-US.
            client.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue(cultureInfo.Name));
            CookieCollection languageCookie = new CookieCollection
            {
                new Cookie("language", cultureInfo.Name)
            };
            this.CookieJar.Add(new Uri(BaseUrl), languageCookie);
            //END - Culture/language info

            System.Diagnostics.FileVersionInfo fileVersion = (System.Diagnostics.FileVersionInfo.GetVersionInfo((System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly()).Location));
            client.DefaultRequestHeaders.Add("Accept", this._contentType);
            client.DefaultRequestHeaders.Add("X-Client-Version", fileVersion.ProductVersion);
            client.DefaultRequestHeaders.Add("X-Client-Platform", "PC");
            client.BaseAddress = new Uri(BaseUrl);
        }

        /// <summary>
        /// Returns the body only for a 200 OK reply and null for any other status; exceptions from
        /// GetAsync are not caught here.
        /// </summary>
        private async System.Threading.Tasks.Task<string> SendGetRequest(string url)
        {
            using (HttpClient client = new HttpClient())
            {
                this.InitHttpClient(client);
                client.BaseAddress = new Uri(BaseUrl);
                HttpResponseMessage response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode && response.StatusCode == HttpStatusCode.OK)
                {
                    return await response.Content.ReadAsStringAsync();
                }
            }
            return null;
        }

        private async System.Threading.Tasks.Task<string> SendPostRequest(string url, string data)
        {
            // Built around the shared CookieJar so cookies set by earlier responses are sent and
            // new ones are stored.
            var httpClientHandler = new HttpClientHandler()
            {
                CookieContainer = CookieJar,
                UseCookies = true,
                UseDefaultCredentials = false
            };
            using (var client = new HttpClient(httpClientHandler))
            {
                this.InitHttpClient(client);
                client.BaseAddress = new Uri(BaseUrl);
                try
                {
                    HttpResponseMessage response = await client.PostAsync(url, new StringContent(data, Encoding.UTF8, this._contentType)).ConfigureAwait(false);
                    //Need to check cookies for authentication
                    string session_id = "";
                    // Reads ss-id after the response arrives, whatever its status; if there is no
                    // such cookie, session_id stays empty and the application cookie is set to
                    // "ss-id=" with no value.
                    foreach (Cookie cookie in CookieJar.GetCookies(new Uri(BaseUrl)))
                    {
                        if (cookie.Name == "ss-id")
                        {
                            session_id = cookie.Value;
                        }
                    }
                    Application.SetCookie(new Uri(BaseUrl), "ss-id=" + session_id);

                    if (response.IsSuccessStatusCode && response.StatusCode == HttpStatusCode.OK)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        // Non-200 replies become an exception so they fall into the catch below,
                        // are traced, and end as a null result.
                        throw new Exception(response.ReasonPhrase);
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError("POST " + url + " failed: " + ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the deserialized reply, or null when the post fails or the reply cannot be
        /// deserialized, in which case the error is traced.
        /// </summary>
        public async System.Threading.Tasks.Task<MELLERO.Models.LoginUserResponseModel> LoginUser(MELLERO.Models.LoginUserModel model)
        {
            try
            {
                string strModel = this._serializer.SerializeObject<MELLERO.Models.LoginUserModel>(model);
                string strResp = await SendPostRequest(URL_SignIn, strModel);
                if (strResp != null)
                {
                    MELLERO.Models.LoginUserResponseModel responseModel = this._serializer.DeserializeObject<MELLERO.Models.LoginUserResponseModel>(strResp);

                    return responseModel;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("LoginUser failed: " + ex);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<DeviceModel> SyncDevice(DeviceModel model)
        {
            // Created up front so the method returns an empty DeviceModel, not null, when the post
            // fails or deserialization throws; those exceptions are dropped without tracing.
            DeviceModel response = new DeviceModel();
            try
            {
                string strModel = this._serializer.SerializeObject<DeviceModel>(model);
                string strResp = await SendPostRequest(URL_SyncDevice, strModel);
                if (strResp != null)
                {
                    response = this._serializer.DeserializeObject<DeviceModel>(strResp);
                    return response;
                }
            }
            catch (Exception ex)
            {
            }
            return response;
        }

        public async System.Threading.Tasks.Task<DeviceSyncStatusResponse> CanSyncDevice(string serialNumber)
        {
            try
            {
                CanSyncModel obj = new CanSyncModel()
                { DeviceSerialNumber = serialNumber };
                string strObj = this._serializer.SerializeObject<CanSyncModel>(obj);
                // ConfigureAwait(false) means the rest of this method need not resume on the
                // caller's synchronization context; a failed POST yields null, which this method
                // then returns.
                string strResp = await SendPostRequest(URL_CanSyncDevice, strObj).ConfigureAwait(false);
                if (strResp != null)
                {
                    DeviceSyncStatusResponse response = this._serializer.DeserializeObject<DeviceSyncStatusResponse>(strResp);
                    return response;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("CanSyncDevice failed: " + ex);
            }
            return null;
        }
    }
}
