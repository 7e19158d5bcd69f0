using MobileShared;

namespace FENLAZO;

/// <summary>
/// The app: LoginPage (in a NavigationPage) until the user signs in, then AppShell.
/// </summary>
public partial class App : Application
{
    private static readonly ILogger logger = ILogger.Create(nameof(App));

    /// <summary>Pages that already showed the Bluetooth pairing tip since the app started.</summary>
    public static Dictionary<string, bool> TipBluetoothPairingDic { get; } = new Dictionary<string, bool>();

    public App()
    {
        InitializeComponent();
    }

    protected override Window CreateWindow(IActivationState activationState)
    {
        return new Window(new NavigationPage(new LoginPage()));
    }

    /// <summary>Shows the signed-in user's AppShell.</summary>
    public static void ShowAppShell()
    {
        UIService.MainWindow.Page = new AppShell();
    }

    /// <summary>Forgets the signed-in user and goes back to the login page.</summary>
    public static void Logout()
    {
        logger.Info("Logout");
        var user = UserManager.GetInstance();
        user.IsLoggedIn = false;
        user.IsPatient = false;
        user.UserModel = null;
        user.DeviceID = string.Empty;
        VMFactory.ClearCache();
        if (UIService.MainWindow is Window window)
        {
            window.Page = new NavigationPage(new LoginPage());
        }
    }

    public static void LogUnhandledException(Exception exception)
    {
        logger.Error("Unhandled exception: " + exception);
    }
}
