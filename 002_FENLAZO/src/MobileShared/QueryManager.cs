/*
 * Wraps the portal's JSON web API for the mobile app. Each public method serializes its model with
 * JSonSerializer, sends it through SendGetRequest or SendPostRequest, and deserializes the reply.
 * Both senders build a fresh HttpClient for every call over one CookieContainer owned by the
 * instance, so cookies set by one response go out with later requests. InitHttpClient stamps every
 * request with language, client version and platform, the last two taken from Init. Most methods
 * catch failures and return null, false or an empty list. LoginUser, RegisterUser, DeleteUser and
 * the other account calls let a ResponseException reach the caller.
 */
using FENLAZO;
using MileTro.Models;
using MileTro.Models.Devices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace MobileShared;

public class QueryManager
{
	/// <summary>The server; the host may point it elsewhere (e.g. a local API) before the first request.</summary>
	public static string BaseUrl { get; set; } = "https://portal.example";

	/// <summary>
	/// Rebuilt from BaseUrl on every request, so a change to BaseUrl takes effect at once. For
	/// example, with URL_SyncDevice appended the request path ends in
	/// /DesktopModules/MileTro/API/Device/Sync.
	/// </summary>
	private static string ApiUrl => BaseUrl + "/DesktopModules/MileTro/API";

	/// <summary>
	/// Endpoint paths relative to ApiUrl; the methods below choose GET or POST for each one.
	/// </summary>
	private readonly string URL_GetCurrentUser = "/CurrentUser/Mobile";

	private readonly string URL_DeleteUser = "/User/Current/Delete";

	private readonly string URL_UpgradeToPatient = "/User/UpgradeToPatient";

	private readonly string URL_SupportTeam = "/AccountUser/MySupportTeam";

	private readonly string URL_PeopleISupport = "/AccountUser/UsersISupport";

	private readonly string URL_SentInvitations = "/AccountUser/GetSentPendingInvitations";

	private readonly string URL_ReceivedInvitations = "/AccountUser/GetReceivedPendingInvitations";

	private readonly string URL_SendInvitation = "/AccountUser/SendInvitation";

	private readonly string URL_CancelInvitation = "/AccountUser/CancelSentInvitation";

	private readonly string URL_AnswerInvitation = "/AccountUser/AnswerInvitation";

	private readonly string URL_RemoveSupportTeam = "/AccountUser/RemoveSupportTeamMember";

	private readonly string URL_HCPInfo = "/Group/GetPatientHCPS";

	private readonly string URL_AssignHCP = "/User/AssignPrimaryHCP";

	private readonly string URL_DeviceInfo = "/Devices/";

	private readonly string URL_DeviceUpdate = "/Device/Update/DeviceSerialNumber";

	private readonly string URL_SyncDevice = "/Device/Sync";

	private readonly string URL_AddActivity = "/Device/Activity";

	private readonly string URL_CanSyncDevice = "/Device/CanSync";

	private readonly string URL_PatientReadings = "/Devices/GetUserReadings";

	private readonly string URL_SignIn = "/LoginUser";

	private readonly string URL_CreateUser = "/User/Create";

	private readonly string URL_UpdateUser = "/User/Update";

	private readonly string URL_VerificationCode = "/User/VerificationCode";

	private readonly string URL_ReConsentTerms = "/User/ReConsentTerms";

	private readonly string URL_Regions = "/Regions/Connect";

	/// <summary>
	/// Used both as the POST body media type and as the Accept header.
	/// </summary>
	private readonly string _contentType;

	/// <summary>
	/// Owned by this instance and shared by every request it sends, so cookies returned by the
	/// server are replayed on later calls. InitHttpClient also adds the language cookie here.
	/// </summary>
	private readonly CookieContainer CookieJar = new CookieContainer();

	/// <summary>
	/// Created when the type is first used, so ILogger.LoggerType must already be set. Otherwise
	/// ILogger.Create throws and QueryManager cannot initialize.
	/// </summary>
	private static readonly ILogger logger = ILogger.Create("QueryManager");

	/// <summary>
	/// Static, so Init sets the version and platform for every instance; until Init runs,
	/// InitHttpClient adds them as empty strings.
	/// </summary>
	private static string _version = string.Empty;

	private static string _platform = string.Empty;

	private static QueryManager _instance;

	/// <summary>
	/// Returns the server's updated device, or null on failure or an empty reply. Unlike the other
	/// catch blocks here, this one logs the exception.
	/// </summary>
	public async Task<DeviceModel> SyncDevice(DeviceModel model)
	{
		try
		{
			string data = JSonSerializer.SerializeObject(model);
			string s = await SendPostRequest(URL_SyncDevice, data);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<DeviceModel>(s);
			}
		}
		catch (Exception ex)
		{
			logger.Error("Request failed: SyncDevice " + ex);
		}
		return null;
	}

	/// <summary>
	/// Returns the server's boolean reply. Any failure, including a ResponseException thrown for an
	/// error status, yields false.
	/// </summary>
	public async Task<bool> AddActivity(DeviceReadingModel model)
	{
		try
		{
			string data = JSonSerializer.SerializeObject(model);
			string s = await SendPostRequest(URL_AddActivity, data);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<bool>(s);
			}
		}
		catch (Exception)
		{
		}
		return false;
	}

	/// <summary>
	/// Wraps the serial number in CanSyncModel and returns null on any failure or empty reply.
	/// </summary>
	public async Task<DeviceSyncStatusResponse> CanSyncDevice(string serialNumber)
	{
		try
		{
			string data = JSonSerializer.SerializeObject(new CanSyncModel
			{
				DeviceSerialNumber = serialNumber
			});
			// The rest of this method, including deserialization, may continue on a thread-pool
			// thread.
			string s = await SendPostRequest(URL_CanSyncDevice, data).ConfigureAwait(continueOnCapturedContext: false);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<DeviceSyncStatusResponse>(s);
			}
		}
		catch (Exception)
		{
		}
		return null;
	}

	/// <summary>
	/// Posts the search model and returns the dashboard data, or null on any failure or empty
	/// reply.
	/// </summary>
	public async Task<DashboardModel> GetUserReadings(DeviceSearchModel model)
	{
		try
		{
			string data = JSonSerializer.SerializeObject(model);
			string s = await SendPostRequest(URL_PatientReadings, data);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<DashboardModel>(s);
			}
		}
		catch (Exception)
		{
		}
		return null;
	}

	/// <summary>
	/// List getters like this one never return null. A failed GET gives an empty body,
	/// DeserializeObject turns that into null, and ?? substitutes a new list; a thrown exception
	/// also ends in an empty list.
	/// </summary>
	public async Task<List<PatientHCPForMobile>> GetUserHCPinfo()
	{
		try
		{
			string s = await SendGetRequest(URL_HCPInfo);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<List<PatientHCPForMobile>>(s) ?? new List<PatientHCPForMobile>();
			}
		}
		catch (Exception)
		{
		}
		return new List<PatientHCPForMobile>();
	}

	public async Task<List<DeviceModel>> GetUserDeviceInfo()
	{
		try
		{
			string s = await SendGetRequest(URL_DeviceInfo);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<List<DeviceModel>>(s) ?? new List<DeviceModel>();
			}
		}
		catch (Exception)
		{
		}
		return new List<DeviceModel>();
	}

	public async Task<List<UserModel>> GetSupportTeam()
	{
		try
		{
			string s = await SendGetRequest(URL_SupportTeam);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<List<UserModel>>(s) ?? new List<UserModel>();
			}
		}
		catch (Exception)
		{
		}
		return new List<UserModel>();
	}

	/// <summary>
	/// Has no try/catch, so a network exception reaches the caller, while an error status yields
	/// null through the empty body.
	/// </summary>
	public async Task<UserMobileModel> GetCurrentUserInfo()
	{
		string s = await SendGetRequest(URL_GetCurrentUser);
		if (s != null)
		{
			return JSonSerializer.DeserializeObject<UserMobileModel>(s);
		}
		return null;
	}

	public async Task<List<UserModel>> GetPeopleISupport()
	{
		try
		{
			string s = await SendGetRequest(URL_PeopleISupport);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<List<UserModel>>(s) ?? new List<UserModel>();
			}
		}
		catch (Exception)
		{
		}
		return new List<UserModel>();
	}

	public async Task<List<AccountUserInviteModel>> GetSentInvitations()
	{
		try
		{
			string s = await SendGetRequest(URL_SentInvitations);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<List<AccountUserInviteModel>>(s) ?? new List<AccountUserInviteModel>();
			}
		}
		catch (Exception)
		{
		}
		return new List<AccountUserInviteModel>();
	}

	public async Task<List<AccountUserInviteModel>> GetReceivedInvitations()
	{
		try
		{
			string s = await SendGetRequest(URL_ReceivedInvitations);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<List<AccountUserInviteModel>>(s) ?? new List<AccountUserInviteModel>();
			}
		}
		catch (Exception)
		{
		}
		return new List<AccountUserInviteModel>();
	}

	/// <summary>
	/// Succeeds only when the server answers true. A false or empty reply throws a plain Exception
	/// with the localized sendingInvitationErrorMsg, and HTTP errors surface as ResponseException.
	/// </summary>
	public async Task SendInvitation(SendInvitationModel model)
	{
		string data = JSonSerializer.SerializeObject(model);
		string s = await SendPostRequest(URL_SendInvitation, data);
		if (s != null && JSonSerializer.DeserializeObject<bool>(s))
		{
			return;
		}
		throw new Exception(FENLAZO.I18N.AppResources.sendingInvitationErrorMsg);
	}

	/// <summary>
	/// Returns the server's boolean, with any exception caught and turned into false.
	/// AnswerInvitation, RemoveSupportTeamMember, UpdateHCP and UpdateDeviceID follow the same
	/// pattern.
	/// </summary>
	public async Task<bool> CancelInvitation(CancelInviteModel model)
	{
		try
		{
			string data = JSonSerializer.SerializeObject(model);
			string s = await SendPostRequest(URL_CancelInvitation, data);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<bool>(s);
			}
		}
		catch (Exception)
		{
		}
		return false;
	}

	public async Task<bool> AnswerInvitation(AnswerInviteModel model)
	{
		try
		{
			string data = JSonSerializer.SerializeObject(model);
			string s = await SendPostRequest(URL_AnswerInvitation, data);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<bool>(s);
			}
		}
		catch (Exception)
		{
		}
		return false;
	}

	public async Task<bool> RemoveSupportTeamMember(RemoveSupportTeamMemberModel model)
	{
		try
		{
			string data = JSonSerializer.SerializeObject(model);
			string s = await SendPostRequest(URL_RemoveSupportTeam, data);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<bool>(s);
			}
		}
		catch (Exception)
		{
		}
		return false;
	}

	public async Task<bool> UpdateHCP(UpdateHCPModel model)
	{
		try
		{
			string data = JSonSerializer.SerializeObject(model);
			string s = await SendPostRequest(URL_AssignHCP, data);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<bool>(s);
			}
		}
		catch (Exception)
		{
		}
		return false;
	}

	public async Task<bool> UpdateDeviceID(UpdateDeviceModel model)
	{
		try
		{
			string data = JSonSerializer.SerializeObject(model);
			string s = await SendPostRequest(URL_DeviceUpdate, data);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<bool>(s);
			}
		}
		catch (Exception)
		{
		}
		return false;
	}

	/// <summary>
	/// The reply body is discarded, so only a ResponseException from an error status tells the
	/// caller it failed.
	/// </summary>
	public async Task DeleteUser(DeleteUserModel model)
	{
		string data = JSonSerializer.SerializeObject(model);
		await SendPostRequest(URL_DeleteUser, data);
	}

	/// <summary>
	/// Posts an empty body, so the request carries only headers and cookies; returns the upgraded
	/// user or null.
	/// </summary>
	public async Task<UserModel> UpgradeToPatient()
	{
		try
		{
			string s = await SendPostRequest(URL_UpgradeToPatient, string.Empty);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<UserModel>(s);
			}
		}
		catch (Exception)
		{
		}
		return null;
	}

	/// <summary>
	/// Lazily creates the shared instance on the first call. Because the constructor is public, a
	/// separately constructed instance keeps its own cookie jar.
	/// </summary>
	public static QueryManager GetInstance()
	{
		if (_instance == null)
		{
			_instance = new QueryManager();
		}
		return _instance;
	}

	public QueryManager()
	{
		_contentType = "application/json";
	}

	/// <summary>
	/// Returns the body only for status 200. Any other success code returns an empty string without
	/// logging. A failure status logs the body and also returns empty, which callers'
	/// DeserializeObject turns into default(T). Exceptions from GetAsync are not caught here.
	/// </summary>
	private async Task<string> SendGetRequest(string url)
	{
		url = ApiUrl + url;
		// The handler is new for each call but receives the shared CookieJar, so cookies persist
		// across requests even though clients do not.
		HttpClientHandler httpClientHandler = new HttpClientHandler();
		httpClientHandler.CookieContainer = CookieJar;
		httpClientHandler.UseCookies = true;
		httpClientHandler.UseDefaultCredentials = false;
		using HttpClient client = new HttpClient(httpClientHandler);
		InitHttpClient(client);
		HttpResponseMessage response = await client.GetAsync(url);
		if (response.IsSuccessStatusCode && response.StatusCode == HttpStatusCode.OK)
		{
			return await response.Content.ReadAsStringAsync();
		}
		if (!response.IsSuccessStatusCode)
		{
			logger.Error("Response failed: GET " + url + " " + await response.Content.ReadAsStringAsync());
		}
		return string.Empty;
	}

	/// <summary>
	/// Unlike SendGetRequest, this throws for any status other than 200 or 204. For example, a 400
	/// whose body holds ResponseStatus becomes a ResponseException whose Message is the server's
	/// text, and a 201 also throws.
	/// </summary>
	private async Task<string> SendPostRequest(string url, string data)
	{
		url = ApiUrl + url;
		HttpClientHandler httpClientHandler = new HttpClientHandler();
		httpClientHandler.CookieContainer = CookieJar;
		httpClientHandler.UseCookies = true;
		httpClientHandler.UseDefaultCredentials = false;
		using (HttpClient client = new HttpClient(httpClientHandler))
		{
			HttpResponseMessage response = default(HttpResponseMessage);
			InitHttpClient(client);
			StringContent content = new StringContent(data, Encoding.UTF8, _contentType);
			response = await client.PostAsync(url, content).ConfigureAwait(continueOnCapturedContext: false);
			if (response.IsSuccessStatusCode && response.StatusCode == HttpStatusCode.OK)
			{
				return await response.Content.ReadAsStringAsync();
			}
			// A 204 reply yields an empty string, which callers' DeserializeObject turns into null
			// or false.
			if (response.StatusCode == HttpStatusCode.NoContent)
			{
				return string.Empty;
			}
			string content2 = await response.Content.ReadAsStringAsync();
			logger.Error("Response failed: POST " + url + " " + content2);
			// The body is read once and passed to the exception, which parses its ResponseStatus
			// entry.
			throw new ResponseException(response.StatusCode, content2);
		}
	}

	/// <summary>
	/// Call this at startup, before the first request, so the version and platform headers are
	/// filled.
	/// </summary>
	public static void Init(string version, string platform)
	{
		_version = version;
		_platform = platform;
	}

	/// <summary>
	/// Prepares each new client and adds the language cookie to the shared jar, so SendGetRequest
	/// and SendPostRequest must call it before sending.
	/// </summary>
	private void InitHttpClient(HttpClient client)
	{
		// If no process-wide default culture is set, this sets it to the current culture, so
		// threads created later default to it as well.
		CultureInfo cultureInfo = CultureInfo.DefaultThreadCurrentCulture ?? (CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture);
		// The culture name, such as "de-DE", goes out both in Accept-Language and in the language
		// cookie below.
		client.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue(cultureInfo.Name));
		CookieCollection cookieCollection = new CookieCollection();
		cookieCollection.Add(new Cookie("language", cultureInfo.Name));
		CookieJar.Add(new Uri(BaseUrl), cookieCollection);
		client.DefaultRequestHeaders.Add("Accept", _contentType);
		client.DefaultRequestHeaders.Add("X-Client-Version", _version);
		client.DefaultRequestHeaders.Add("X-Client-Platform", _platform);
		// The send methods pass absolute URLs built from ApiUrl, so BaseAddress does not change
		// where they go.
		client.BaseAddress = new Uri(BaseUrl);
	}

	/// <summary>
	/// A rejected login status throws ResponseException from SendPostRequest, while a 204 reply
	/// yields null.
	/// </summary>
	public async Task<LoginUserResponseModel> LoginUser(LoginUserModel model)
	{
		string data = JSonSerializer.SerializeObject(model);
		string s = await SendPostRequest(URL_SignIn, data);
		if (s != null)
		{
			return JSonSerializer.DeserializeObject<LoginUserResponseModel>(s);
		}
		return null;
	}

	/// <summary>
	/// Returns the created user. An error status throws ResponseException, and an empty reply
	/// yields null.
	/// </summary>
	public async Task<UserModel> RegisterUser(RegistrationModel user)
	{
		string data = JSonSerializer.SerializeObject(user);
		string s = await SendPostRequest(URL_CreateUser, data);
		if (s != null)
		{
			return JSonSerializer.DeserializeObject<UserModel>(s);
		}
		return null;
	}

	/// <summary>
	/// Wraps the address in EmailModel before posting. The reply is ignored, so only a thrown
	/// ResponseException signals failure.
	/// </summary>
	public async Task SendVerificationCode(string email)
	{
		string data = JSonSerializer.SerializeObject(new EmailModel<string>(email));
		await SendPostRequest(URL_VerificationCode, data);
	}

	public async Task ReConsent(ReConsentModel reConsent)
	{
		string data = JSonSerializer.SerializeObject(reConsent);
		await SendPostRequest(URL_ReConsentTerms, data);
	}

	/// <summary>
	/// Posts the same RegistrationModel shape that RegisterUser uses and discards the reply.
	/// </summary>
	public async Task UpdateUser(RegistrationModel user)
	{
		string data = JSonSerializer.SerializeObject(user);
		await SendPostRequest(URL_UpdateUser, data);
	}

	/// <summary>
	/// Returns regions from a GET, falling back to an empty list on any failure, exactly like the
	/// other list getters.
	/// </summary>
	public async Task<List<RegionModel>> GetRegions()
	{
		try
		{
			string s = await SendGetRequest(URL_Regions);
			if (s != null)
			{
				return JSonSerializer.DeserializeObject<List<RegionModel>>(s) ?? new List<RegionModel>();
			}
		}
		catch (Exception)
		{
		}
		return new List<RegionModel>();
	}
}
