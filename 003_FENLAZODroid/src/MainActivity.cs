/*
 * Sets up the app's single Android activity, which starts Xamarin.Forms, crash reporting and the
 * Bluetooth services for the glucose meter, then hands control to the shared App. OnCreate runs
 * locale sync, Forms init, exception hooks and NewGlucoseMeterInit in that order before
 * LoadApplication. NewGlucoseMeterInit asks for runtime permissions. Bluetooth starts either at
 * once when nothing is missing, or later in OnRequestPermissionsResult. The pause and resume
 * handlers share the static pause time to log the user out after a long absence, and they switch
 * the Bluetooth helper and overlay dialogs between foreground and background.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FENLAZO.ShareFile;
using FENLAZO.Droid.Ble;
using FENLAZO.Droid.ShareFile;
using Acr.UserDialogs;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using FENLAZO.Ble;
using Android.Support.V4.Content;
using Xamarin.Forms.Internals;

namespace FENLAZO.Droid
{
    /// <summary>
    /// Declaring ScreenSize and Orientation as handled configuration changes means rotation or
    /// resizing does not recreate this activity and rerun OnCreate.
    /// </summary>
    [Activity(Label = "@string/app_name", Icon = "@drawable/icon", Theme = "@style/MyTheme", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        private static readonly string TAG = "MainActivity";
        /// <summary>
        /// Holds the time of the last pause, and DateTime.MinValue means no pause has happened yet.
        /// Being static, it outlives a recreated activity within the same process.
        /// </summary>
        static DateTime _onSleep = DateTime.MinValue;
        /// <summary>
        /// Tags the permission request so OnRequestPermissionsResult can ignore results from other
        /// requests.
        /// </summary>
        private static readonly int REQUEST_PERMISSIONS_CODE = 1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Runs before Forms.Init and App creation so that any culture-dependent setup sees the
            // device language.
            SyncLocale();

            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);

            // Raw pixel sizes, not density-independent units, are stored for shared code to use.
            App.ScreenWidth = Resources.DisplayMetrics.WidthPixels;
            App.ScreenHeight = Resources.DisplayMetrics.HeightPixels;

            AppCenter.Start("YOUR-APPCENTER-APP-SECRET", typeof(Analytics), typeof(Crashes));

            // Hooked before the App is built so that failures during startup are also reported.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

            // Assigned before NewGlucoseMeterInit and App creation, which both run later in this
            // method.
            App.Bluetooth = new DroidBluetooth(this);

            NewGlucoseMeterInit();

            var app = new App();
            LoadApplication(app);
        }

        private void SyncLocale()
        {
            // Builds a language-country tag from the first device locale, for example language
            // "en" and country "US" give "en-US".
            var locale = this.Resources.Configuration.Locales.Get(0);
            var deviceLang = $"{locale.Language}-{locale.Country}";
            // If the current UI culture already matches, nothing needs to change.
            if (System.Globalization.CultureInfo.CurrentUICulture.IetfLanguageTag == deviceLang) return;
            try
            {
                // An unrecognised tag makes this lookup throw, and the catch below then leaves the
                // current culture unchanged.
                var ci = System.Globalization.CultureInfo.GetCultureInfoByIetfLanguageTag(deviceLang);
                System.Globalization.CultureInfo.CurrentCulture = ci;
                System.Globalization.CultureInfo.CurrentUICulture = ci;
                // The default-thread values make threads created later, such as thread-pool work,
                // use the same culture.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = ci;
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = ci;
            }
            catch
            {
                // ignored
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            // OnResume reads this timestamp to measure how long the app was away.
            _onSleep = DateTime.Now;

            BluetoothHelper.Instance.IsBackground = true;
            // Clearing the context keeps overlay dialogs from being shown on an activity that is
            // no longer in the foreground.
            OverlayAlertDialog.Instance.ActivityContext = null;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            OverlayAlertDialog.Instance.ActivityContext = null;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Skipped on the first resume after launch. Otherwise, for example, a pause at 9:00
            // and a resume at 9:11 give 11 minutes, which is over 10 and triggers Logout.
            if (_onSleep != DateTime.MinValue)
            {
                var diff = DateTime.Now - _onSleep;

                if (diff.TotalMinutes > 10)
                {
                    App.Logout();
                }
            }

            BluetoothHelper.Instance.IsBackground = false;
            OverlayAlertDialog.Instance.ActivityContext = this;
            // Scanning restarts once the helper is marked as foreground again.
            BluetoothHelper.Instance.Rescan();
        }

        private static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
        {
            // Wraps the exception with a message naming its source, so logs can tell the two
            // global handlers apart.
            App.LogUnhandledException(new Exception("TaskSchedulerOnUnobservedTaskException", unobservedTaskExceptionEventArgs.Exception));
        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // ExceptionObject is not always an Exception. In that case the cast yields null and
            // the wrapper has no inner exception.
            App.LogUnhandledException(new Exception("CurrentDomainOnUnhandledException", unhandledExceptionEventArgs.ExceptionObject as Exception));
        }

        private void NewGlucoseMeterInit()
        {
            // These null checks keep the shared services from being created twice when OnCreate
            // runs again in the same process.
            if (App.Log == null)
            {
                App.Log = new Log();
            }

            if (App.ShareFile == null)
            {
                App.ShareFile = new ShareFile.ShareFile();
            }

            if (BleAutoBond.bleAutoBond == null)
            {
                BluetoothHelper.Instance.BackgroundTips = new Droid.Ble.BackgroundTip();
            }

            if (BluetoothHelper.Instance.BluetoothCentral == null)
            {
                BluetoothHelper.Instance.BluetoothCentral = new BleCentral();
            }
            
            UserDialogs.Init(this);

            var permission = new List<string>();

            // API 31 and later use the BLUETOOTH_SCAN and BLUETOOTH_CONNECT permissions. Older
            // versions need location plus the legacy Bluetooth permissions for BLE scanning.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 31)  // S
            {
                permission.Add(Android.Manifest.Permission.BluetoothScan);
                permission.Add(Android.Manifest.Permission.BluetoothConnect);
            }
            else
            {
                permission.Add(Android.Manifest.Permission.AccessCoarseLocation);
                permission.Add(Android.Manifest.Permission.AccessFineLocation);
                
                permission.Add(Android.Manifest.Permission.Bluetooth);
                permission.Add(Android.Manifest.Permission.BluetoothAdmin);
            }
            // The permission request is asynchronous, so overlay initialization below continues
            // before the user answers.
            RequestPermissions(permission.ToArray());
            
            OverlayAlertDialog.Instance.Init(this);
        }
        
        private void RequestPermissions(string[] permissions)
        {
            var requests = new List<string>();
            
            foreach (var permission in permissions)
            {
                // Only permissions that are not yet granted are asked for, so a later launch with
                // everything granted shows no prompt.
                if (ContextCompat.CheckSelfPermission(this, permission) != Permission.Granted)
                {
                    requests.Add(permission);
                }
            }

            // With nothing missing, Bluetooth starts at once. The empty arrays make every
            // PermissionsGranted lookup miss, which counts as granted.
            if (requests.Count <= 0)
            {
                App.Log.WriteLine(TAG, "全部权限已取得");
                DeviceInfoLog();
                InitBleOnRequestPermissions(new string[0], new Permission[0]);
            }
            else
            {
                Android.Support.V4.App.ActivityCompat.RequestPermissions(this, requests.ToArray(), REQUEST_PERMISSIONS_CODE);
            }
        }

        private void DeviceInfoLog()
        {
            var deviceInfo = $"{Android.OS.Build.Device}, {Android.OS.Build.Manufacturer}/{Android.OS.Build.Product}/{Android.OS.Build.Model}, Android {Android.OS.Build.VERSION.Release} API {Android.OS.Build.VERSION.SdkInt}";
            App.Log.WriteLine("Device Info", deviceInfo);
            App.Log.WriteLine("App Version", "v3.3.1(59)");
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            // Results for any other request code are ignored.
            if (REQUEST_PERMISSIONS_CODE != requestCode)
                return;

            // Logging runs before Bluetooth start, matching the order in the already-granted path.
            InitLogOnRequestPermissions(permissions, grantResults);

            InitBleOnRequestPermissions(permissions, grantResults);
        }

        /// <summary>
        /// 在取得運行時請求權限後，記錄裝置資訊
        /// </summary>
        /// <param name="permissions">请求的权限名称数组</param>
        /// <param name="grantResults">授权结果数组</param>
        private void InitLogOnRequestPermissions(string[] permissions, Permission[] grantResults)
        {
            // Log
            if (!PermissionsGranted(Android.Manifest.Permission.WriteExternalStorage, permissions, grantResults))
                return;

            // WriteExternalStorage is not among the permissions NewGlucoseMeterInit requests, so
            // the lookup misses and this device-info logging runs.
            App.Log.WriteLine(TAG, "全部权限已取得 OnRequestPermissionsResult");
            DeviceInfoLog();
        }

        /// <summary>
        /// 在取得運行時請求權限後，初始化藍牙相關內容
        /// </summary>
        /// <param name="permissions">请求的权限名称数组</param>
        /// <param name="grantResults">授权结果数组</param>
        private void InitBleOnRequestPermissions(string[] permissions, Permission[] grantResults)
        {
            // New Bluetooth
            if ((int)Android.OS.Build.VERSION.SdkInt >= 31)  // S才有的藍牙權限
            {
                // The API 31 check matches the split used when the permissions were requested.
                App.Log.WriteLine(TAG, "Android 12及更高版本需要检查新蓝牙权限。");
                
                // Both permissions are needed. If either is denied, Bluetooth is not started at
                // all.
                if (!PermissionsGranted(Android.Manifest.Permission.BluetoothScan, permissions, grantResults)
                    || !PermissionsGranted(Android.Manifest.Permission.BluetoothConnect, permissions, grantResults))
                {
                    App.Log.WriteLine(TAG, "未取得蓝牙权限，无法执行相关操作。");
                    return;
                }
            }
            else
            {
                // All four legacy permissions must be granted, or absent from this request, before
                // Bluetooth starts.
                if (!PermissionsGranted(Android.Manifest.Permission.Bluetooth, permissions, grantResults)
                    || !PermissionsGranted(Android.Manifest.Permission.BluetoothAdmin, permissions, grantResults)
                    || !PermissionsGranted(Android.Manifest.Permission.AccessCoarseLocation, permissions, grantResults)
                    || !PermissionsGranted(Android.Manifest.Permission.AccessFineLocation, permissions, grantResults))
                {
                    App.Log.WriteLine(TAG, "未取得蓝牙权限，无法执行相关操作。");
                    return;
                }
            }

            // 如果還沒有被初始化過，就 init，因為只能初始化一次，你再重複初始化他會crash
            if (BleAutoBond.bleAutoBond == null)
            {
                // The static field keeps the receiver across activity recreation, and the receiver
                // is registered on ApplicationContext so it is not tied to this activity's
                // lifetime.
                BleAutoBond.bleAutoBond = new BleAutoBond();

                // The receiver is notified of pairing requests and bond-state changes.
                var filter = new IntentFilter(Android.Bluetooth.BluetoothDevice.ActionPairingRequest);
                filter.AddAction(Android.Bluetooth.BluetoothDevice.ActionBondStateChanged);
                          
                ApplicationContext.RegisterReceiver(BleAutoBond.bleAutoBond, filter);
            }
            
            // Start is called every time the permission checks pass, even when the receiver
            // already existed.
            BluetoothHelper.Instance.Start();
        }
        
        private bool PermissionsGranted(string permission, string[] permissions, Permission[] grantResults)
        {
            // Check if permission was in the list of requested permissions.
            int index = permissions.IndexOf(permission);
            // A permission missing from the request counts as granted.
            if (index < 0)
            {
                // Permission was not part of this request.
                return true;
            }
            // The permissions and grantResults arrays run in parallel. For example, with [Scan,
            // Connect] and [Granted, Denied], asking for Connect finds index 1 and returns false.
            return grantResults[index] == Permission.Granted;
        }
    }
}
