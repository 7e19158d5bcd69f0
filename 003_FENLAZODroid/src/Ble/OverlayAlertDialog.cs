/*
 * Shows a one-button alert dialog from a single shared instance, either through the activity given
 * to Init or, without one, as a system overlay window. Init stores the activity and its
 * application context and, on API 23 or later, opens the system settings screen to request overlay
 * permission if it is not yet granted. ShowDialog uses the activity whenever one is set, falls
 * back to the overlay only when permission holds, and otherwise just logs.
 */
using Android;
using Android.Content;
using Android.OS;
using Android.Provider;
using System;

namespace FENLAZO.Droid.Ble
{
    public class OverlayAlertDialog
    {
        private static OverlayAlertDialog _instance = null;
        private static readonly object _syncObject = new object();

        private Context ApplicationContext = null;

        public Context ActivityContext = null;

        public static OverlayAlertDialog Instance
        {
            get
            {
                // Double-checked locking: the lock is taken only while no instance exists, and the
                // second null test stops two threads from each creating one.
                if (_instance == null) { lock (_syncObject) { if (_instance == null) { _instance = new OverlayAlertDialog(); } } }
                return _instance;
            }
        }

        private OverlayAlertDialog()
        {
        }

        public void Init(Context activityContext)
        {
            ActivityContext = activityContext;
            ApplicationContext = activityContext.ApplicationContext;

            if (!PermissionCheck())
            {
                RequestOverlayPermission();
            }
        }

        private bool PermissionCheck()
        {
            // Before API 23 overlay permission is granted at install, so only newer versions need
            // the runtime check.
            return ((int)Build.VERSION.SdkInt < 23 || Settings.CanDrawOverlays(ApplicationContext));
        }

        private void RequestOverlayPermission()
        {
            if ((int)Build.VERSION.SdkInt < 23) return;

            Intent intent = new Intent(Settings.ActionManageOverlayPermission);
            intent.SetData(global::Android.Net.Uri.Parse("package:" + ApplicationContext.PackageName));
            // NewTask is needed because the settings screen is started from the application
            // context, not from an activity.
            intent.SetFlags(ActivityFlags.NewTask);
            ApplicationContext.StartActivity(intent);
        }

        public void ShowDialog(string title, string message)
        {
            if(ActivityContext != null)
            {        
                ShowDialogActivity(title, message);
                return;
            }         

            if (PermissionCheck())
            {          
                ShowDialogOverlay(title, message);
                return;
            }

            App.Log.WriteLine("OverlayAlertDialog", "无法显示消息");
        }

        private void ShowDialogActivity(string title, string message)
        {
            var dialog = new global::Android.App.AlertDialog.Builder(ActivityContext)
                .SetTitle(title)
                .SetMessage(message)
                .SetNeutralButton(FENLAZO.I18N.AppResources.okButton, (sender, e) => { })
                .Create();
            dialog.Show();
        }

        private void ShowDialogOverlay(string title, string message)
        {
            var builder = new global::Android.App.AlertDialog.Builder(ApplicationContext)
                      .SetTitle(title)
                      .SetMessage(message)
                      .SetNeutralButton(FENLAZO.I18N.AppResources.okButton, (sender, e) => { })
                      .Create();

            global::Android.Views.WindowManagerTypes android_version_id;

            // API 26 and later require the ApplicationOverlay type for windows drawn over other
            // apps; older versions use the Phone type.
            if ((int)Build.VERSION.SdkInt < 26)
            {
                android_version_id = global::Android.Views.WindowManagerTypes.Phone;
            }
            else
            {
                android_version_id = global::Android.Views.WindowManagerTypes.ApplicationOverlay;
            }
            builder.Window.SetType(android_version_id);

            builder.Show();
        }
    }
}
