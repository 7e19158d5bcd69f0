/*
 * Singleton that shows a simple alert with one OK button, either through a stored context or as a
 * system overlay window. Init must run before Instance is read. It creates the instance and, if
 * drawing over other apps is not allowed, opens the settings screen to request that permission.
 * ShowDialog prefers the stored context and falls back to the overlay only when that context is
 * null and the permission is granted.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using FENLAZO.I18N;

namespace FENLAZO.Droid.Ble;

public class OverlayAlertDialog
{
    private static readonly ILogger logger = ILogger.Create(nameof(OverlayAlertDialog));
    private static OverlayAlertDialog _instance;
    private readonly Context ApplicationContext;
    public Context ActivityContext;

    /// <summary>
    /// Throws InvalidOperationException when read before Init.
    /// </summary>
    public static OverlayAlertDialog Instance => _instance ?? throw new InvalidOperationException("OverlayAlertDialog 尚未初始化！");

    // 构造函数
    private OverlayAlertDialog(Context context)
    {
        // Keeps the application context, or the given context when it has none.
        ApplicationContext = context.ApplicationContext ?? context;
    }

    // 初始化方法
    public static void Init(Context appContext)
    {
        // Later calls are ignored, so the first context passed stays in use.
        if (_instance is not null)
        {
            return;
        }

        _instance = new OverlayAlertDialog(appContext)
        {
            ActivityContext = appContext
        };

        if (!_instance.PermissionCheck())
        {
            _instance.RequestOverlayPermission();
        }
    }

    // 权限检查
    private bool PermissionCheck()
    {
        // Before API level 23 overlays need no runtime grant, so the check passes.
        return Build.VERSION.SdkInt < BuildVersionCodes.M || Settings.CanDrawOverlays(ApplicationContext);
    }

    // 请求悬浮窗权限
    private void RequestOverlayPermission()
    {
        if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            return;

        var intent = new Intent(Settings.ActionManageOverlayPermission);
        intent.SetData(Android.Net.Uri.Parse("package:" + ApplicationContext?.PackageName));
        intent.SetFlags(ActivityFlags.NewTask);
        ApplicationContext?.StartActivity(intent);
    }

    // 显示弹窗
    public void ShowDialog(string title, string message)
    {
        if (ActivityContext is not null)
        {
            ShowDialogActivity(title, message);
            return;
        }

        if (PermissionCheck())
        {
            ShowDialogOverlay(title, message);
        }
        else
        {
            logger.Error("无法显示消息");
        }
    }

    // 以 Activity 方式显示
    private void ShowDialogActivity(string title, string message)
    {
        var dialog = BuildAlertDialog(ActivityContext, title, message);
        dialog?.Show();
    }

    // 以悬浮窗方式显示
    private void ShowDialogOverlay(string title, string message)
    {
        var dialog = BuildAlertDialog(ApplicationContext, title, message);
        if (dialog is null)
        {
            return;
        }

        // API 26 and later require the ApplicationOverlay window type; older versions use Phone.
        var windowType = Build.VERSION.SdkInt >= BuildVersionCodes.O
            ? Android.Views.WindowManagerTypes.ApplicationOverlay
            : Android.Views.WindowManagerTypes.Phone;

        dialog.Window?.SetType(windowType);
        dialog.Show();
    }

    // 共用弹窗构建逻辑
    private static AlertDialog BuildAlertDialog(Context context, string title, string message)
    {
        return new AlertDialog.Builder(context)
                     .SetTitle(title)
                     ?.SetMessage(message)
                     ?.SetNeutralButton(AppResources.okButton, (IDialogInterfaceOnClickListener)null)
                     ?.Create();
    }
}
