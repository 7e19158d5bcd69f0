/*
 * Drives the desktop program's LoginViewModel and QueryManager against an HttpListener on the
 * configured siteUrl. Each test registers a reply for an API path with Answer, runs the program's
 * code, and then checks the last recorded request's path, JSON body and client headers. The
 * listener is one static instance, started on first use. Registered answers are never cleared and
 * requests only accumulate, so each test sets every answer it relies on and reads Requests.Last().
 * The listener also resets the cookie hook and the default culture, and the assembly turns off
 * parallel test runs because this state is shared.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using FENLAZO.I18N;
using FENLAZO.PC.Core;
using FENLAZO.PC.ViewModels;
using MileTro.Models;
using MileTro.Models.Devices;
using Xunit;

namespace FENLAZO.PC.Tests
{
    /// <summary>The program's view models and API calls, with the API answered by a loopback endpoint.</summary>
    public class ApiTests
    {
        /// <summary>
        /// Touching this field builds the single LoopbackApi, which starts listening and sets
        /// QueryManager's cookie hook before any test sends a request.
        /// </summary>
        private static readonly LoopbackApi Api = LoopbackApi.Instance;

        /// <summary>
        /// Both a 200 reply with IsLoggedIn false and a 401 error status must end in the same
        /// loginFailed text.
        /// </summary>
        [Theory]
        [InlineData(200, "{\"IsLoggedIn\":false,\"AccountIsOnHold\":false,\"Message\":\"Invalid user\",\"UserType\":null}")]
        [InlineData(401, "{\"ResponseStatus\":{\"ErrorCode\":\"Unauthorized\"}}")]
        public async Task LoginFailureIsShown(int status, string reply)
        {
            Api.Answer("LoginUser/", status, reply);
            var vm = new LoginViewModel { LoginText = "patient@example.org", PasswordText = "wrong" };
            vm.LoginCommand.Execute(null);
            // LoginCommand.Execute returns before the request completes, so this polls up to 100
            // times at 100 ms, about 10 s. If ErrorText stays null, the next assertion fails.
            for (var i = 0; i < 100 && vm.ErrorText == null; i++) await Task.Delay(100);

            Assert.Equal(PCResources.loginFailed, vm.ErrorText);
            // After a failure, the command is usable again and the spinner is hidden.
            Assert.True(vm.CanLogin && !vm.LoginSpinner);
            // The login is the last request because the wait above ended only after its reply was
            // handled.
            var request = Api.Requests.Last();
            Assert.Equal("LoginUser/", request.Path);
            Assert.Equal("{\"UserName\":\"patient@example.org\",\"Password\":\"wrong\"}", request.Body);
            Assert.Equal("PC", request.Platform);
            Assert.Equal("1.0.0", request.Version);   // FENLAZO.PC's own, as MainWindow shows it
        }

        /// <summary>
        /// The serial is sent as DeviceSerialNumber, and the status string "NewDevice" is read back
        /// into the DeviceSyncStatus enum.
        /// </summary>
        [Fact]
        public async Task CanSyncSendsTheMeterIdAndReadsTheStatus()
        {
            Api.Answer("Device/CanSync", 200, "{\"DeviceSyncStatus\":\"NewDevice\",\"UserID\":7}");
            var reply = await QueryManager.GetInstance().CanSyncDevice("8123456789");
            Assert.Equal(DeviceSyncStatus.NewDevice, reply.DeviceSyncStatus);
            Assert.Equal("{\"DeviceSerialNumber\":\"8123456789\"}", Api.Requests.Last().Body);
        }

        [Theory]
        [InlineData(200, true)]
        [InlineData(500, false)]   // a failed upload is no longer taken for success
        public async Task UploadPostsTheDeviceAndOnlyA200IsStored(int status, bool stored)
        {
            // Both paths need answers because SyncDevice is checked for the UserID it carries over
            // from the CanSync reply.
            Api.Answer("Device/Sync", status, "{\"CustomKey\":\"8123456789\"}");
            Api.Answer("Device/CanSync", 200, "{\"DeviceSyncStatus\":\"OK\",\"UserID\":7}");   // a clinician's patient
            var device = new DeviceModel
            {
                CustomKey = "8123456789",
                DeviceReadings = new List<DeviceReadingModel>
                {
                    new DeviceReadingModel { ReadingDate = new DateTime(2024, 3, 14, 7, 30, 0), Reading = "105", Type = new DeviceReadingTypeModel { Name = "BeforeMeal", Value = "8" } }
                }
            };
            // The model given here sets no UserID, so the "UserID":7 asserted below can only come
            // from the CanSync answer.
            var result = await QueryManager.GetInstance().SyncDevice(device);

            // A result comes back only when Device/Sync answers 200; with 500 it is null.
            Assert.Equal(stored, result != null);
            var body = Api.Requests.Last().Body;
            Assert.Equal("Device/Sync", Api.Requests.Last().Path);
            Assert.Contains("\"CustomKey\":\"8123456789\"", body);
            Assert.Contains("\"TypeName\":\"GlucoseMeter\"", body);
            Assert.Contains("\"UserID\":7,", body);
            // The local date is serialised with no zone suffix or fraction of a second.
            Assert.Contains("\"ReadingDate\":\"2024-03-14T07:30:00\",", body);
        }

        [Fact]
        public async Task WithoutAMeterIdTheLoginShowsNoDevice()
        {
            Api.Answer("Device/CanSync", 200, "{\"DeviceSyncStatus\":\"Error\",\"UserID\":0}");
            // ReadDevice is private, so it is reached by reflection. If it is renamed, GetMethod
            // returns null and Invoke throws.
            var readDevice = typeof(LoginViewModel).GetMethod("ReadDevice", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.False(await (Task<bool>)readDevice.Invoke(new LoginViewModel(), null));   // DoLogin then sets Error-NoDevice
        }
    }

    /// <summary>
    /// Stands in for the MileTro API's host on localhost (its real host can't serve past ServiceStack's
    /// licence check here): records each request to …/DesktopModules/MileTro/API/ and answers in the API's models.
    /// </summary>
    internal sealed class LoopbackApi
    {
        /// <summary>
        /// A single instance per test run, since the listener's prefix can be registered only once
        /// per process.
        /// </summary>
        public static readonly LoopbackApi Instance = new LoopbackApi();
        /// <summary>
        /// Platform and Version are the X-Client-Platform and X-Client-Version headers, null when a
        /// request lacks them.
        /// </summary>
        public readonly List<(string Path, string Body, string Platform, string Version)> Requests = new List<(string, string, string, string)>();
        /// <summary>
        /// Keyed by the path left after the API prefix is removed, e.g. "Device/CanSync", with no
        /// leading slash.
        /// </summary>
        private readonly Dictionary<string, (int Status, string Body)> answers = new Dictionary<string, (int, string)>();
        private readonly HttpListener listener = new HttpListener();

        private LoopbackApi()
        {
            var siteUrl = ConfigurationManager.AppSettings["siteUrl"];   // from the tests' App.config
            // HttpListener accepts only prefixes that end in "/", hence the added slash.
            listener.Prefixes.Add(siteUrl + "/");
            listener.Start();
            QueryManager.SetAppCookie = (uri, cookie) => { };   // no WPF (WinINet) cookie store here
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");   // sent as Accept-Language; the test host's is invariant
            // Serve runs on the thread pool and is not awaited, so the constructor returns while
            // requests are still being handled in the background.
            Task.Run(Serve);
        }

        /// <summary>
        /// A later call for the same path replaces the earlier reply.
        /// </summary>
        public void Answer(string path, int status, string body) => answers[path] = (status, body);

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                // For ".../DesktopModules/MileTro/API/Device/CanSync" this leaves
                // "Device/CanSync", the form used by the answers dictionary.
                var path = context.Request.Url.AbsolutePath.Replace("/DesktopModules/MileTro/API/", "");
                var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                Requests.Add((path, body, context.Request.Headers["X-Client-Platform"], context.Request.Headers["X-Client-Version"]));
                // A path with no registered answer gets 404 with an empty JSON object.
                var answer = answers.TryGetValue(path, out var a) ? a : (Status: 404, Body: "{}");
                var bytes = Encoding.UTF8.GetBytes(answer.Body);
                context.Response.StatusCode = answer.Status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                // Closing the response sends it; without this the program's request would wait.
                context.Response.Close();
            }
        }
    }
}
