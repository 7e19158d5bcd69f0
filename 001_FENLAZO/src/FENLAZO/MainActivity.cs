/*
 * Hosts the app's Android activity and drives Bluetooth startup. OnCreate installs global
 * exception logging, then NewGlucoseMeterInit sets up the BluetoothHelper central and asks for the
 * Bluetooth permissions that fit the API level. Once every permission is held, PrepareBluetooth
 * sets isBluetoothReady, registers the pairing receiver once and starts scanning; this happens
 * either at once or from OnRequestPermissionsResult. OnPause and OnResume share the static
 * _onSleep timestamp to log the user out after more than ten minutes away. They also switch
 * BluetoothHelper's background flag and the overlay dialog's activity context. Scanning starts
 * only when Bluetooth is ready and a user is logged in.
 */
using System.Diagnostics;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using Microsoft.Maui.ApplicationModel;
using FENLAZO.Ble;
using FENLAZO.Droid;
using FENLAZO.Droid.Ble;
using MobileShared;

namespace FENLAZO;

[Activity(Label = "@string/app_name", Theme = "@style/AppTheme", MainLauncher = true,
    LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait,
    ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.Locale
    )]
public class MainActivity : MauiAppCompatActivity
{
    static readonly ILogger logger = ILogger.Create("MainActivity");
    /// <summary>
    /// Time of the latest OnPause; MinValue means no pause has happened in this process yet, so
    /// OnResume skips the logout check.
    /// </summary>
    static DateTime _onSleep = DateTime.MinValue;
    /// <summary>
    /// Passed to ActivityCompat.RequestPermissions; OnRequestPermissionsResult ignores results that
    /// carry any other code.
    /// </summary>
    static readonly int REQUEST_PERMISSIONS_CODE = 1;
    /// <summary>
    /// Set only by PrepareBluetooth; while false, StartScan returns early, so a resume before
    /// permissions are granted starts no scan.
    /// </summary>
    private bool isBluetoothReady;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        LocalizationHelper.Initialize();
        base.OnCreate(savedInstanceState);
        Platform.CurrentActivity?.Window?.SetStatusBarColor(Android.Graphics.Color.ParseColor("#3E384D"));
        AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
        System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

        NewGlucoseMeterInit();
    }

    protected override void OnPause()
    {
        base.OnPause();
        _onSleep = DateTime.Now;
        logger.Info("OnPause =====");
        BluetoothHelper.Instance.IsBackground = true;
        OverlayAlertDialog.Instance.ActivityContext = null;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        logger.Info("OnDestroy =====");
        Droid.Ble.OverlayAlertDialog.Instance.ActivityContext = null;
    }

    protected override void OnResume()
    {
        base.OnResume();
        logger.Info("OnResume =====");
        if (_onSleep != DateTime.MinValue)
        {
            var span = DateTime.Now - _onSleep;
            // Example: paused at 10:00 and resumed at 10:11 gives 11 minutes, which is over 10 and
            // logs out; exactly 10 minutes does not.
            if (span.TotalMinutes > 10)
            {
                //===== 登出应用 =====//
                App.Logout();
            }
        }

        BluetoothHelper.Instance.IsBackground = false;
        // Gives the overlay dialog this activity back after OnPause and OnDestroy cleared it.
        OverlayAlertDialog.Instance.ActivityContext = this;
        StartScan();
    }

    private static void TaskSchedulerOnUnobservedTaskException(object sender,
        UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
    {
        // Wraps the exception so the log records which global hook caught it.
        App.LogUnhandledException(
            new Exception($"TaskSchedulerOnUnobservedTaskException",
                unobservedTaskExceptionEventArgs.Exception));
    }

    private static void CurrentDomainOnUnhandledException(object sender,
        UnhandledExceptionEventArgs unhandledExceptionEventArgs)
    {
        // ExceptionObject need not be an Exception; the as-cast then leaves the inner exception
        // null.
        App.LogUnhandledException(
            new Exception($"CurrentDomainOnUnhandledException", unhandledExceptionEventArgs.ExceptionObject as Exception));
    }


    private void NewGlucoseMeterInit()
    {
        DeviceInfoLog();
        // The auto-bond receiver stays null until PrepareBluetooth creates it, so this branch runs
        // only while that has not happened in this process.
        if (Droid.Ble.BleAutoBond.bleAutoBond == null)
        {
            //===== 自动绑定      
            BluetoothHelper.Instance.BackgroundTips = new BackgroundTip();
        }

        //===== V2设备 连接 =====//
        if (BluetoothHelper.Instance.BluetoothCentral == null)
            BluetoothHelper.Instance.BluetoothCentral = new BleCentral();

        List<string> permissionList = [];
        // Android 12 (API 31) and later use the runtime BLUETOOTH_SCAN and BLUETOOTH_CONNECT
        // permissions; older versions need location permissions for scanning plus the legacy
        // Bluetooth ones.
        if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
        {
            permissionList.Add("android.permission.BLUETOOTH_SCAN");
            permissionList.Add("android.permission.BLUETOOTH_CONNECT");
        }
        else
        {
            permissionList.Add("android.permission.ACCESS_COARSE_LOCATION");
            permissionList.Add("android.permission.ACCESS_FINE_LOCATION");
            permissionList.Add("android.permission.BLUETOOTH");
            permissionList.Add("android.permission.BLUETOOTH_ADMIN");
        }

        RequestPermissions(permissionList.ToArray());
        OverlayAlertDialog.Init(this);
    }

    private void RequestPermissions(string[] permissions)
    {
        // The query is lazy, so Any and ToArray below each run CheckSelfPermission again.
        var requestList = permissions.Where(p => ContextCompat.CheckSelfPermission(this, p) != Permission.Granted);

        // With every permission already held, no result callback will come, so Bluetooth is
        // prepared here directly.
        if (!requestList.Any())
        {
            logger.Info("全部权限已取得");
            PrepareBluetooth();
            return;
        }

        //需要請求的權限是這個平台指定的權限。
        ActivityCompat.RequestPermissions(this, requestList.ToArray(), REQUEST_PERMISSIONS_CODE);
    }

    private static void DeviceInfoLog()
    {
        var deviceInfo =
            $"{Build.Device}, {Build.Manufacturer}/{Build.Product}/{Build.Model}, Android {Build.VERSION.Release} API {Build.VERSION.SdkInt}";
        logger.Info("Device Info: " + deviceInfo);
        logger.Info(
            $"App Version: v{AppInfo.Current.VersionString}({AppInfo.Current.BuildString})");
    }

    public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
        [GeneratedEnum] Permission[] grantResults)
    {
        base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        // Results for other request codes go only to the base class.
        if (REQUEST_PERMISSIONS_CODE != requestCode)
            return;
        InitBleOnRequestPermissions(permissions, grantResults);
    }

    private void InitBleOnRequestPermissions(string[] permissions, [GeneratedEnum] Permission[] grantResults)
    {
        if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
        {
            logger.Info($"Android 12及更高版本需要检查新蓝牙权限。");
            // Either missing permission stops setup; isBluetoothReady stays false, so later
            // resumes do not scan.
            if (!PermissionsGranted("android.permission.BLUETOOTH_SCAN", permissions, grantResults) ||
                !PermissionsGranted("android.permission.BLUETOOTH_CONNECT", permissions, grantResults))
            {
                logger.Info("未取得蓝牙权限，无法执行相关操作。");
                return;
            }
        }
        else
        {
            if (!PermissionsGranted("android.permission.BLUETOOTH", permissions, grantResults) ||
                !PermissionsGranted("android.permission.BLUETOOTH_ADMIN", permissions, grantResults) ||
                !PermissionsGranted("android.permission.ACCESS_COARSE_LOCATION", permissions, grantResults) ||
                !PermissionsGranted("android.permission.ACCESS_FINE_LOCATION", permissions, grantResults))
            {
                logger.Info("未取得蓝牙权限，无法执行相关操作。");
                return;
            }
        }

        PrepareBluetooth();
    }

    private void PrepareBluetooth()
    {
        isBluetoothReady = true;
        logger.Info("所需权限已申请完毕，启动蓝牙服务。");
        // 自动绑定: registered once only (from 003's MainActivity), a second registration crashes.
        if (BleAutoBond.bleAutoBond == null)
        {
            BleAutoBond.bleAutoBond = new BleAutoBond();
            // Listens for pairing requests and bond-state changes through the application context,
            // so the receiver is not tied to this activity instance.
            var filter = new Android.Content.IntentFilter(Android.Bluetooth.BluetoothDevice.ActionPairingRequest);
            filter.AddAction(Android.Bluetooth.BluetoothDevice.ActionBondStateChanged);
            ApplicationContext.RegisterReceiver(BleAutoBond.bleAutoBond, filter);
        }
        // StartScan still does nothing if no user is logged in; OnResume tries again later.
        StartScan();
        IBluetooth.Init(new DroidBluetooth(this));
    }

    private void StartScan()
    {
        if (!isBluetoothReady || !MobileShared.UserManager.GetInstance().IsLoggedIn)
            return;
        FENLAZO.Ble.BluetoothHelper.Instance.Start();
    }

    private static bool PermissionsGranted(string permission, string[] permissions, [GeneratedEnum] Permission[] grantResults)
    {
        // A permission missing from the result arrays counts as granted. For example, a
        // BLUETOOTH_SCAN that was already held was filtered out of the request, so it is absent
        // here and must not block setup.
        int targetPermissionIndex = Array.IndexOf(permissions, permission);
        if (targetPermissionIndex < 0)
            return true;

        // permissions and grantResults are parallel arrays, so the same index gives this
        // permission's result.
        return grantResults[targetPermissionIndex] == Permission.Granted;
    }
}
