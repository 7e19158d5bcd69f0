/*
 * Builds the mobile app's view models, runs their commands against the Api loopback endpoint, and
 * then inspects the recorded JSON bodies, the current page, popups and the UserManager singleton.
 * Api.Start clears the answers and requests and returns the single instance, whose first use
 * started the app against it. SignedIn fakes a session by setting UserManager fields directly,
 * with no login request. The tests change shared state, including the user, QueryManager.BaseUrl
 * and the Bluetooth adapter's devices in range, so they rely on the serial runs set for the
 * assembly.
 */
using CommunityToolkit.Maui.Views;
using FENLAZO.Ble;
using Plugin.BLE;
using FENLAZO.Core;
using FENLAZO.Example;
using FENLAZO.I18N;
using MileTro.Models;
using MobileShared;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FENLAZO.Tests;

/// <summary>Each job's view model runs to its request; the loopback endpoint records it and answers.</summary>
public class JobTests
{
    /// <summary>
    /// One shared GetUserReadings reply. Its four pre-meal readings give 1 of 4 above (25%) and 2
    /// of 4 in range (50%). Results hold one glucose reading of 126 on a Monday at 8:30 and one
    /// ketone reading of 1.5 the next day.
    /// </summary>
    static readonly object Dashboard = new
    {
        OverValue = "180", UnderValue = "70",
        PreMeal = new { NumberOfReadings = 4, Above = 1, Below = 1, InTarget = 2, Average = 110m, StandardDeviation = 12m },
        PostMeal = new { NumberOfReadings = 0 },
        All = new { NumberOfReadings = 4, Above = 1, Below = 1, InTarget = 2, Average = 110m, StandardDeviation = 12m },
        Results = new[]
        {
            new { Reading = "126", ReadingDate = new DateTime(2026, 12, 14, 8, 30, 0), TypeName = "BeforeMeal", IsKetone = false, DeviceCustomKey = "M1" },
            new { Reading = "1.5", ReadingDate = new DateTime(2026, 12, 15, 9, 0, 0), TypeName = "None", IsKetone = true, DeviceCustomKey = "M1" },
        }
    };

    /// <summary>
    /// Throws if the recorded body is not JSON.
    /// </summary>
    static JObject Body(Request request) => JObject.Parse(request.Body);

    static async Task Until(Func<bool> done)
    {
        // Polls up to 250 times at 20 ms, about 5 s, and then asserts, so a condition that never
        // holds fails the test instead of hanging.
        for (int i = 0; i < 250 && !done(); i++) await Task.Delay(20);
        Assert.True(done());
    }

    /// <summary>
    /// Sets the user as logged in, as a patient unless told otherwise, in mg/dL. Every test calling
    /// it starts with cleared answers.
    /// </summary>
    static Api SignedIn(bool patient = true)
    {
        var api = Api.Start();
        var user = UserManager.GetInstance();
        user.IsLoggedIn = true;
        user.IsPatient = patient;
        user.UserName = "pat@example.com";
        user.Unit = Unit.MgDl;
        return api;
    }

    [Fact]
    public async Task LoginShowsAppShell()
    {
        // The user answer's GlucoseUnit "mmol/L" should end up as UserManager's unit.
        var api = Api.Start().Answer("/LoginUser", new { IsLoggedIn = true, UserType = "Patient" })
            .Answer("/CurrentUser/Mobile", new { FirstName = "Pat", GlucoseUnit = "mmol/L", PendingConsent = Array.Empty<string>() });
        // Logout puts the app back on its login page, so the AppShell checked below must come from
        // this login.
        App.Logout();
        var vm = new LoginViewModel { LoginText = "pat@example.com", PasswordText = "secret" };
        await vm.LoginCommand.ExecuteAsync(null);

        Assert.Equal("secret", (string)Body(api.Last("/LoginUser"))["Password"]);
        // The follow-up user request carries a language cookie.
        Assert.Contains("language=", api.Last("/CurrentUser/Mobile").Cookies);
        Assert.IsType<AppShell>(UIService.MainWindow.Page);
        Assert.True(UserManager.GetInstance().IsPatient);
        Assert.Equal("mmol/L", UserManager.GetInstance().Unit);
    }

    [Fact]
    public async Task WrongPasswordShowsLoginError()
    {
        // The API's own Message is not shown; the app displays its resource text, and the page
        // stays a NavigationPage.
        var api = Api.Start().Answer("/LoginUser", new { IsLoggedIn = false, Message = "Failed!" });
        App.Logout();
        var vm = new LoginViewModel { LoginText = "pat@example.com", PasswordText = "wrong" };
        await vm.LoginCommand.ExecuteAsync(null);

        Assert.True(vm.HasErrorMsg);
        Assert.Equal(AppResources.loginPasswordMatchErrorMsg, vm.ErrorMsg);
        Assert.IsType<NavigationPage>(UIService.MainWindow.Page);
    }

    [Fact]
    public async Task RegistrationSendsCodeCreatesPatientAndSignsIn()
    {
        var api = Api.Start().Answer("/User/VerificationCode", "{}").Answer("/User/Create", new { ID = 5, UserName = "new@example.com" })
            .Answer("/LoginUser", new { IsLoggedIn = true, UserType = "Patient" }).Answer("/CurrentUser/Mobile", new { FirstName = "New" });
        App.Logout();
        // GlucoseUnitIndex 1 becomes the "mmol/L" attribute in the body checked below.
        // ConsentEvidenceAction is called with each terms key, which is why the privacy evidence
        // detail is "privacy".
        var vm = new RegistrationViewModel
        {
            FirstNameText = "New", LastNameText = "User", EmailText = "new@example.com", VerificationCodeText = "1234", PhoneText = "555",
            DiabetesTypeIndex = 0, GlucoseUnitIndex = 1, CountryIndex = 0, CityText = "City", StateString = "State", ZipText = "123",
            PasswordText = "pw", ConfirmPasswordText = "pw", AgreeTermsAndConditions = true, AgreePrivacyPolicy = true,
            ConsentEvidenceAction = terms => new ConsentEvidenceModel { EvidenceType = "ClickCheckbox", EvidenceDetail = terms },
        };
        await vm.SendVerificationCodeCommand.ExecuteAsync(null);
        // The verification code is requested first. After User/Create the app signs in through
        // LoginUser and CurrentUser/Mobile, which is why those are answered.
        await vm.RegisterCommand.ExecuteAsync(null);

        Assert.Equal("new@example.com", (string)Body(api.Last("/User/VerificationCode"))["Email"]);
        var created = Body(api.Last("/User/Create"));
        Assert.Equal("Patient", (string)created["TypeName"]);
        Assert.Equal("mmol/L", (string)created["Attributes"]!.Single(a => (string)a["Name"] == Unit.AttributeName)["Value"]);
        Assert.Equal("privacy", (string)created["PrivacyEvidence"]!["EvidenceDetail"]);
        Assert.IsType<AppShell>(UIService.MainWindow.Page);
    }

    [Fact]
    public async Task ReConsentShowsPopupAndPostsConsent()
    {
        var api = SignedIn().Answer("/User/ReConsentTerms", "{}");
        App.Logout();
        UserManager.GetInstance().UserModel = new UserMobileModel { PendingConsent = new[] { "privacy" } };
        // The returned task completes only after the popup is answered, so it is awaited after
        // Accept.
        var consent = PrivacyPolicy.ShowPrivacyPolicyIfNeeded();
        await Until(() => Popup.Current != null);
        var vm = (PrivacyPopupViewModel)Popup.Current.BindingContext;
        await vm.AcceptCommand.ExecuteAsync(null);
        await consent;

        var body = Body(api.Last("/User/ReConsentTerms"));
        Assert.Equal("privacy", (string)body["Terms"]);
        Assert.Equal("ClickButton", (string)body["ConsentEvidence"]!["EvidenceType"]);
        Assert.Null(Popup.Current);
    }

    /// <summary>
    /// The view model is built on the data before GetDatasAsync so it receives the loaded readings.
    /// </summary>
    [Fact]
    public async Task AveragesShowMeansAndShares()
    {
        var api = SignedIn().Answer("/Devices/GetUserReadings", Dashboard);
        var data = new MyDataViewModel(null);
        var vm = new AverageViewModel(data);
        await data.GetDatasAsync();

        var body = Body(api.Last("/Devices/GetUserReadings"));
        Assert.Equal("Glucose", (string)body["QueryType"]);
        // Own data is queried with UserID 0; a patient's data uses that patient's ID.
        Assert.Equal(0, (int)body["UserID"]);
        Assert.True(vm.HasPreMealData);
        Assert.False(vm.HasPostMealData);
        // "110 ± 12" combines Average and StandardDeviation. 25% is 1 of 4 above, 50% is 2 of 4 in
        // target, and the range comes from UnderValue and OverValue.
        Assert.Equal("110 ± 12", vm.PreMealAvg);
        Assert.Equal("25%", vm.PreMealAboveAverage);
        Assert.Equal("50%", vm.AllInTargetAverage);
        Assert.Contains("70 - 180", vm.TargetRange);

        // For ketone queries no target range is shown, so TargetRange is empty.
        data.QueryType = "Ketone";
        await data.GetDatasAsync();
        Assert.Empty(vm.TargetRange);
    }

    [Fact]
    public async Task StandardDayAndTrendSeriesInUsersUnit()
    {
        SignedIn().Answer("/Devices/GetUserReadings", Dashboard);
        // mmol/L is set after SignedIn, so 126 mg/dL shows as 126/18 = 7.0.
        UserManager.GetInstance().Unit = Unit.MmolL;
        var data = new MyDataViewModel(null);
        var day = new StandardDayViewModel(data);
        var trend = new TrendViewModel(data);
        await data.GetDatasAsync();

        // Series are indexed by DayOfWeek (Sunday 0, Monday 1). X is the time of day in hours, so
        // 8:30 gives 8.5.
        var monday = ((LiveChartsCore.SkiaSharpView.ScatterSeries<LiveChartsCore.Defaults.ObservablePoint>)day.Series[(int)DayOfWeek.Monday]).Values!.Single();
        Assert.Equal(8.5, monday.X);
        Assert.Equal(7.0, monday.Y);
        day.ToggleSeriesVisable(DayOfWeek.Monday, false);
        Assert.False(day.Series[(int)DayOfWeek.Monday].IsVisible);
        // The glucose trend holds only the 7.0 reading, without the ketone. Series 1 starts at
        // 10.0, the upper bound of 180 divided by 18.
        var readings = ((LiveChartsCore.SkiaSharpView.LineSeries<LiveChartsCore.Defaults.DateTimePoint>)trend.Series[0]).Values!;
        Assert.Equal(7.0, readings.Single().Value);
        Assert.Equal(10.0, ((LiveChartsCore.SkiaSharpView.LineSeries<LiveChartsCore.Defaults.DateTimePoint>)trend.Series[1]).Values!.First().Value);
    }

    [Fact]
    public async Task LogbookListsReadingsAndExportsCsv()
    {
        var api = SignedIn().Answer("/Devices/GetUserReadings", Dashboard);
        var data = new MyDataViewModel(null);
        var vm = new LogBookViewModel(data);
        await data.GetDatasAsync();
        // The ketone reading is listed first, ahead of the earlier glucose reading.
        Assert.Equal(new[] { "1.5", "126" }, vm.Readings.Select(r => r.Reading));

        await vm.ExportCSVCommand.ExecuteAsync(null);
        // The export sends a second GetUserReadings request, with Action "export".
        Assert.Equal("export", (string)Body(api.Last("/Devices/GetUserReadings"))["Action"]);
        // Reads the last file the app handed to the platform's share action.
        string csv = File.ReadAllText(PlatformStandIns.SharedFiles.Last());
        Assert.Contains("126 mg/dL", csv);
        Assert.Contains("M1", csv); // the meter number the API answers
        Assert.Contains(AppResources.ReadingType_Ketone, csv);
    }

    [Fact]
    public void LogbookDetailShowsReading()
    {
        SignedIn();
        // A synchronous test: the detail view model formats the model it is given and sends no
        // request.
        var vm = new LogBookDetailsViewModel(new DeviceReadingModel { Reading = "126", TypeName = "BeforeMeal", ReadingDate = new DateTime(2026, 12, 14, 8, 30, 0), DeviceCustomKey = "M1" });
        Assert.Equal(AppResources.BeforeMeal, vm.MealMarker);
        Assert.Equal(AppResources.Monday, vm.DayOfTheWeek);
        // The date is formatted month/day/year.
        Assert.Equal("12/14/2026", vm.Date);
        Assert.Equal("M1", vm.DeviceNumber);
    }

    [Fact]
    public async Task MembersListRemoveAndSupportedPatientData()
    {
        var api = SignedIn().Answer("/AccountUser/MySupportTeam", new[] { new { ID = 7, ContactFirstName = "Sam", ContactLastName = "Helper", ContactEmail = "sam@example.com", TypeName = "Support Team" } })
            .Answer("/AccountUser/RemoveSupportTeamMember", "true").Answer("/Devices/GetUserReadings", Dashboard);
        var vm = new MembersViewModel();
        await vm.FetchDataAsync(true);
        // The name is the contact's first and last names joined by a space.
        Assert.Equal("Sam Helper", vm.People.Single().Name);
        Assert.True(await vm.RemoveSupportTeamMemberAsync(7));
        Assert.Equal(7, (int)Body(api.Last("/AccountUser/RemoveSupportTeamMember"))["SupportMemberUserID"]);

        vm.DisplayPatientDatas(new PeopleModel { ID = 42, Name = "Pat", Email = "pat@example.com", Type = "Patient", TypeText = "Patient" });
        Assert.IsType<PatientDataPage>(UIService.MainWindow.Page);
        // Data opened for a supported patient is queried with that patient's ID, 42, instead of 0.
        await VMFactory.GetMyDataViewModel(42).GetDatasAsync();
        Assert.Equal(42, (int)Body(api.Last("/Devices/GetUserReadings"))["UserID"]);
    }

    [Fact]
    public async Task PendingInvitesListCancelAndAnswer()
    {
        var api = SignedIn().Answer("/AccountUser/GetSentPendingInvitations", new[] { new { AccountUserID = 3, ReceiverFirstName = "Doc", ReceiverLastName = "Tor", Status = "Pending" } })
            .Answer("/AccountUser/CancelSentInvitation", "true").Answer("/AccountUser/AnswerInvitation", "true");
        var vm = new PendingInvitesPageViewModel();
        await vm.FetchDataAsync(true);
        // The name is the receiver's first and last names; Status "Pending" is shown as its
        // resource text.
        Assert.Equal("Doc Tor", vm.Invitations.Single().Name);
        Assert.Equal(AppResources.Pending, vm.Invitations.Single().StatusText);
        Assert.True(await vm.CancelInviteAsync(3));
        Assert.True(await vm.AnswerInviteAsync(4, true));
        Assert.True((bool)Body(api.Last("/AccountUser/AnswerInvitation"))["Accepted"]);
    }

    [Fact]
    public async Task NewInviteSendsInvitation()
    {
        var api = SignedIn().Answer("/AccountUser/SendInvitation", "true");
        // UserTypeIndex 1 is sent as TypeName "Healthcare Provider".
        var vm = new NewInvitationViewModel { FirstName = "Doc", LastName = "Tor", Email = "doc@example.com", UserTypeIndex = 1 };
        await vm.SendInviteCommand.ExecuteAsync(null);
        var body = Body(api.Last("/AccountUser/SendInvitation"));
        Assert.Equal("doc@example.com", (string)body["ContactEmail"]);
        Assert.Equal("Healthcare Provider", (string)body["TypeName"]);
    }

    [Fact]
    public async Task MyAccountLoadsAndUpdatesUser()
    {
        var api = SignedIn().Answer("/CurrentUser/Mobile", new { FirstName = "Pat", LastName = "Ient", Email = "pat@example.com", Phone = "555", GlucoseUnit = "mg/dL", DiabetesType = "Type 2", Country = "Spain", City = "C", StateString = "S", Zip = "1" })
            .Answer("/Devices/", new[] { new { CustomKey = "M1" } }).Answer("/User/Update", "{}");
        var vm = new MyAccountViewModel();
        // Init loads without waiting, so the test polls until the options list holds two entries
        // before reading fields.
        vm.Init();
        await Until(() => vm.Options.Count == 2);
        Assert.Equal("Pat", vm.FirstNameText);
        // DiabetesType "Type 2" selects index 1.
        Assert.Equal(1, vm.DiabetesTypeIndex);
        // Choosing index 1 and updating switches UserManager to mmol/L, as checked below.
        vm.GlucoseUnitIndex = 1;
        await vm.UpdateCommand.ExecuteAsync(null);

        var body = Body(api.Last("/User/Update"));
        Assert.Equal("pat@example.com", (string)body["Contact"]!["Email1"]);
        Assert.Equal("Type 2", (string)body["Attributes"]!.Single(a => (string)a["Name"] == "diabetes_type")["Value"]);
        Assert.Equal(Unit.MmolL, UserManager.GetInstance().Unit);
        Assert.Equal(AppResources.myAccountUpdataSuccessMsg, vm.SuccessMessage);

        var url = QueryManager.BaseUrl; // the network is unavailable: the page shows the error
        // Nothing listens on port 1, so the load fails and the page shows an error. The finally
        // block restores BaseUrl so later tests reach the endpoint again.
        QueryManager.BaseUrl = "http://localhost:1";
        var offline = new MyAccountViewModel();
        try { offline.Init(); await Until(() => !string.IsNullOrEmpty(offline.ErrorMessage)); }
        finally { QueryManager.BaseUrl = url; }
        Assert.True(offline.CanRegister);
    }

    [Fact]
    public async Task MyAccountUpdatesSupportMemberWithoutUnit()
    {
        // As a support member with no unit in the answer, the update keeps UserManager's mg/dL.
        SignedIn(patient: false).Answer("/CurrentUser/Mobile", new { FirstName = "Sam", LastName = "Helper", Email = "sam@example.com" })
            .Answer("/Devices/", "[]").Answer("/User/Update", "{}").Answer("/User/UpgradeToPatient", new { ID = 5 });
        var vm = new MyAccountViewModel();
        vm.Init();
        await Until(() => vm.FirstNameText == "Sam");
        await vm.UpdateCommand.ExecuteAsync(null);
        Assert.Equal(AppResources.myAccountUpdataSuccessMsg, vm.SuccessMessage);
        Assert.Equal(Unit.MgDl, UserManager.GetInstance().Unit);

        App.ShowAppShell();
        (vm.PhoneText, vm.CityText, vm.StateString, vm.ZipText, vm.CountryIndex, vm.DiabetesTypeIndex, vm.GlucoseUnitIndex) = ("555", "C", "S", "1", 0, 0, 0);
        // After the upgrade the shell's first menu item is the "mydata" route.
        await vm.UpgradeToPatientCommand.ExecuteAsync(null);
        Assert.Equal("mydata", ((AppShell)UIService.MainWindow.Page).MenuItems[0].Route);
    }

    [Fact]
    public async Task PrimaryHcpListsAndAssigns()
    {
        var api = SignedIn().Answer("/Group/GetPatientHCPS", new[] { new { ID = 8, Name = "Dr A", IsPrimary = false }, new { ID = 9, Name = "Dr B", IsPrimary = true } })
            .Answer("/User/AssignPrimaryHCP", "true");
        var vm = new MyPrimaryHCPViewModel();
        await vm.RetrieveHCPInfoAsync();
        Assert.Equal(2, vm.PatientsHCPs.Count);
        // Index 0 is ID 8, not the current primary (9), and 8 is what gets posted.
        vm.HcpNameIndex = 0;
        await vm.UpdateCommand.ExecuteAsync(null);
        Assert.Equal(8, (int)Body(api.Last("/User/AssignPrimaryHCP"))["HcpID"]);
    }

    [Fact]
    public async Task MeterIdUpdates()
    {
        var api = SignedIn().Answer("/Device/Update/DeviceSerialNumber", "true");
        var vm = new MyDeviceIDViewModel { DeviceIDText = "SN123" };
        await vm.UpdateCommand.ExecuteAsync(null);
        Assert.Equal("SN123", (string)Body(api.Last("/Device/Update/DeviceSerialNumber"))["DeviceSerialNumber"]);
        Assert.Equal(AppResources.updateMeterIdSuccessMsg, vm.ResultText);
        // After a successful update the new ID is also kept in UserManager.
        Assert.Equal("SN123", UserManager.GetInstance().DeviceID);
    }

    [Fact]
    public async Task SyncReadsStandInMeterAndUploads()
    {
        // CanSync is answered with status 2 as a number here. The UserID 12 must reach the Sync
        // body.
        var api = SignedIn().Answer("/Device/CanSync", new { DeviceSyncStatus = 2, UserID = 12 }).Answer("/Device/Sync", new { ID = 1, CustomKey = "SN42" });
        // IsUSVersion makes the meter's "&F) " settings reply include the 2 bit, alongside 4 for
        // mg/dL.
        var meter = new StandInMeter(Guid.NewGuid(), "FENLAZO GM 654321", "SN42", GlucoseMeter.ServiceId, BleConnection.CharacteristicUuid) { IsUSVersion = true };
        meter.Readings.Add(new StandInReading(new DateTime(2026, 12, 14, 8, 30, 0), 126, Mark: 2));
        meter.Readings.Add(new StandInReading(new DateTime(2026, 12, 14, 9, 0, 0), 15, IsKetone: true));
        meter.Readings.Add(new StandInReading(new DateTime(2026, 12, 14, 10, 0, 0), 100, Mark: 8));
        ((StandInBluetoothLE)CrossBluetoothLE.Current).StandInAdapter.DevicesInRange.Add(meter);
        int transmissions = 0;
        // Counts successful automatic transmissions; exactly one is expected after the sync.
        BluetoothHelper.Instance.AutoTransmissionSuccessed += () => transmissions++;
        BluetoothHelper.Instance.Rescan();

        var vm = new NewSyncPageViewModel();
        vm.Init(meter.Id);
        // Running's result is null on success and an error message otherwise.
        Assert.Null(await vm.Running);

        Assert.Equal("SN42", (string)Body(api.Last("/Device/CanSync"))["DeviceSerialNumber"]);
        var device = Body(api.Last("/Device/Sync"));
        Assert.Equal("SN42", (string)device["CustomKey"]);
        Assert.Equal(12, (int)device["UserID"]);
        var readings = device["DeviceReadings"]!.ToArray();
        // Two of the three readings are uploaded: 126 marked as BeforeMeal and the ketone 15, sent
        // as "1.5". The reading with mark 8 is not among them.
        Assert.Equal(2, readings.Length);
        Assert.Equal("BeforeMeal", (string)readings[0]["Type"]!["Name"]);
        Assert.Equal("1.5", (string)readings[1]["Reading"]);
        Assert.True((bool)readings[1]["IsKetone"]);
        // The meter receives exactly its ID, name, settings and readings commands, in that order.
        Assert.Equal(new[] { "&DB ", "&Dx ", "&F) ", "&GZ " }, meter.Requests);
        Assert.Equal(1, transmissions);

        // A 401 on CanSync makes the next run end with the sync error text. The meter is removed
        // afterwards so later tests cannot find it.
        api.Answer("/Device/CanSync", "{}", 401);
        vm.Init(meter.Id);
        Assert.Equal(AppResources.syncingError, await vm.Running);
        ((StandInBluetoothLE)CrossBluetoothLE.Current).StandInAdapter.DevicesInRange.Remove(meter);
    }
}
