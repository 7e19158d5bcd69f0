using FENLAZO;
using FENLAZO.Example;
using MobileShared;

// The example start: builds the MauiApp from MauiProgram, creates App with its first page
// (LoginPage in a NavigationPage), runs the login job against the API at FENLAZO_API_URL
// (default http://localhost:8080), then shows AppShell with its pages.
var app = Host.Start(Environment.GetEnvironmentVariable("FENLAZO_API_URL") ?? "http://localhost:8080");
var window = UIService.MainWindow;
var login = (LoginPage)((NavigationPage)window.Page).CurrentPage;
Console.WriteLine($"App started: {window.Page.GetType().Name} > {login.GetType().Name}");

var vm = (LoginViewModel)login.BindingContext;
vm.LoginText = args.Length > 0 ? args[0] : "patient@example.com";
vm.PasswordText = args.Length > 1 ? args[1] : "password";
Console.WriteLine($"Login job: POST {QueryManager.BaseUrl}/DesktopModules/MileTro/API/LoginUser as {vm.LoginText} (CanSignIn {vm.CanSignIn})");
await vm.LoginCommand.ExecuteAsync(null);
Console.WriteLine(vm.HasErrorMsg ? $"Login answer shown: {vm.ErrorMsg}" : $"Logged in; the window shows {window.Page.GetType().Name}");

if (window.Page is not AppShell)
{
    window.Page = new AppShell();
}
var shell = (AppShell)window.Page;
Console.WriteLine($"AppShell: {string.Join(", ", shell.Items.Select(i => i.Route))}; menu: {string.Join(", ", shell.MenuItems.Select(m => m.Title))}");
foreach (var content in shell.Items.SelectMany(i => i.Items).SelectMany(s => s.Items))
{
    var page = (Page)content.ContentTemplate.CreateContent();
    Console.WriteLine($"  page {content.Route}: {page.GetType().Name}");
}

// The meter job: a stand-in meter in range is found, paired and read over the stand-in radio,
// then its readings go to /Device/CanSync and /Device/Sync.
var meter = new Plugin.BLE.StandInMeter(Guid.NewGuid(), "FENLAZO GM 000001", "SN000001", FENLAZO.Ble.GlucoseMeter.ServiceId, FENLAZO.Ble.BleConnection.CharacteristicUuid);
meter.Readings.Add(new Plugin.BLE.StandInReading(DateTime.Today.AddHours(8), 126, Mark: 2));
((Plugin.BLE.StandInBluetoothLE)Plugin.BLE.CrossBluetoothLE.Current).StandInAdapter.DevicesInRange.Add(meter);
FENLAZO.Ble.BluetoothHelper.Instance.Rescan();
var sync = new NewSyncPageViewModel();
sync.Init(meter.Id);
string error = await sync.Running;
Console.WriteLine($"Meter job: asked the meter {string.Join(", ", meter.Requests.Select(r => r.Trim()))}; {error ?? "readings uploaded"}");
