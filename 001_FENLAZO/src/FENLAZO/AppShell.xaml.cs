/*
 * Builds the side menu from the user's role, makes the first menu route current for non-patients,
 * starts Bluetooth scanning for logged-in users and queues the privacy-policy prompt. Menu
 * selection and GoMyData navigate by absolute route and then call StartIfNot on the Bluetooth
 * helper. While the shell is shown it listens for automatic transfers and refreshes the current
 * page on success. A stored per-user preference and an App-level dictionary limit how often the
 * pairing tip appears.
 */
using FENLAZO.Core;
using FENLAZO.Ble;
using static FENLAZO.Ble.GlucoseMeter;
using FENLAZO.I18N;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MobileShared;
using System.Collections.ObjectModel;

namespace FENLAZO;

public partial class AppShell : Shell
{
    private static readonly ILogger logger = ILogger.Create("AppShell");

    public ObservableCollection<SideMenuItem> MenuItems { get; set; } = new ObservableCollection<SideMenuItem>();

    public AppShell()
    {
        InitializeComponent();

        // InitMenus must run before the non-patient branch below, which reads MenuItems[0]; for a
        // non-patient that item is "sharing". First throws if no shell item has that route.
        InitMenus();

        BindingContext = this;
        Navigated += OnNavigated;

        if (!UserManager.GetInstance().IsPatient)
        {
            // 非病患登入時，預設切換到 Tab
            CurrentItem = Items.First(x => x.Route == MenuItems[0].Route);
        }

        if (UserManager.GetInstance().IsLoggedIn)
        {
            logger.Debug("初始化 AppShell 用户已登录开始扫描！");
            BluetoothHelper.Instance.Start();
        }

        LoggerBtn.IsVisible = true;
        // The discard means the constructor does not wait for the privacy prompt.
        _ = Dispatcher.DispatchAsync(PrivacyPolicy.ShowPrivacyPolicyIfNeeded);
    }

    private void OnNavigated(object sender, ShellNavigatedEventArgs e)
    {
        logger.Info($"[Navigated] Current: {e.Current?.Location}, Previous: {e.Previous?.Location}");
    }

    private void InitMenus()
    {
        if (UserManager.GetInstance().IsPatient)
        {
            MenuItems.Add(new SideMenuItem { Route = "mydata", Title = AppResources.myDataPageTitle, IconSource = "menu_my_data.png" });
            MenuItems.Add(new SideMenuItem { Route = "sync", Title = AppResources.syncPageTitle, IconSource = "menu_sync.png" });
        }
        MenuItems.Add(new SideMenuItem { Route = "sharing", Title = AppResources.sharingPageTitle, IconSource = "menu_sharing.png" });
        MenuItems.Add(new SideMenuItem { Route = "myaccount", Title = AppResources.myAccountPageTitle, IconSource = "menu_my_account.png" });
        // Patients get the "support" route and others get "faqSupport", with the same title and
        // icon.
        MenuItems.Add(new SideMenuItem { Route = UserManager.GetInstance().IsPatient ? "support" : "faqSupport", Title = AppResources.supportPageTitle, IconSource = "menu_support.png" });
    }

    [RelayCommand]
    void Logout()
    {
        App.Logout();
    }

    [RelayCommand]
    async Task CleanLogger()
    {
        DefaultLogger.ClearLog();
        await DisplayAlert(AppResources.msgLevelInfo, "The log has been cleared.", AppResources.okButton);
    }

    [RelayCommand]
    async Task ShareLogger()
    {
        await Share.Default.RequestAsync(new ShareFileRequest
        {
            Title = "OCCA Log",
            File = new ShareFile(DefaultLogger.LogFile)
        });
    }

    async void OnMenuItemSelected(object sender, SelectionChangedEventArgs e)
    {
        if (e.CurrentSelection.Count > 0 && e.CurrentSelection[0] is SideMenuItem selectedMenu)
        {
            // The "//" prefix makes an absolute route, and false turns off the transition
            // animation; the flyout is closed only after navigation completes.
            await Shell.Current.GoToAsync($"//{selectedMenu.Route}", false);
            Shell.Current.FlyoutIsPresented = false;
						BluetoothHelper.Instance.StartIfNot();
        }
    }

    public static async void GoMyData()
    {
        await Shell.Current.GoToAsync($"//mydata", false);
        if (Shell.Current is AppShell shell)
        {
            // Clearing the selection lets a later tap on the same menu entry raise
            // SelectionChanged again.
            shell.listView.SelectedItem = null;
        }
				BluetoothHelper.Instance.StartIfNot();
    }

    public void RefreshData()
    {
        if (Shell.Current.CurrentPage is IRefreshData refreshData)
        {
            refreshData.RefreshData();
        }
    }

    /// <summary>
    /// For example, user "Alice" gives "TipBluetoothPairing-alice", and a null or empty name gives
    /// "TipBluetoothPairing-_default".
    /// </summary>
    static string TIP_KEY
    {
        get
        {
            string userName = UserManager.GetInstance().UserName;
            if (string.IsNullOrEmpty(userName))
            {
                userName = "_default";
            }
            return "TipBluetoothPairing-" + userName.ToLower();
        }
    }

    protected async Task TipBluetoothPairingAsync()
    {
        // The preference keeps "never show again" across launches, while the App dictionary marks
        // the tip as already shown in this run.
        if (Preferences.Default.Get(TIP_KEY, false)) return;

        // 如果当前页面没有APP启动第一次进入，不再弹出对话框。
        if (App.TipBluetoothPairingDic.ContainsKey(TIP_KEY)) return;
        App.TipBluetoothPairingDic[TIP_KEY] = true;

        // DisplayAlert returns true when the accept button, here "never show again", is pressed.
        if (await DisplayAlert(AppResources.bluetoothPairingAlertTitle, AppResources.blePairingTipMessage,
                               AppResources.neverShowAgainButton, AppResources.okButton))
        {
            Preferences.Default.Set(TIP_KEY, true);
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        logger.Info("OnAppearing");

        // 当自动传输成功时, 这里处理页面刷新 （为什么不刷全局? 因为本地变更不受影响）
        BluetoothHelper.Instance.AutoTransmissionSuccessed += Ble_AutoTransmissionSuccessed;

        // Not awaited, so RefreshData runs while the alert may still be open.
        TipBluetoothPairingAsync();
        RefreshData();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        logger.Info("OnDisappearing");

        BluetoothHelper.Instance.AutoTransmissionSuccessed -= Ble_AutoTransmissionSuccessed;
    }

    private void Ble_AutoTransmissionSuccessed()
    {
        logger.Info("自动传输数据成功，如果程序在前台则刷新数据。");
        // The event can arrive while the app is in the background, and in that case no data is
        // loaded.
        if (BluetoothHelper.Instance.IsBackground)
        {
            logger.Info("当前App在后台运行，不加载数据。");
            return;
        }

        RefreshData();
    }
}

public partial class SideMenuItem : ObservableObject
{
    /// <summary>
    /// ObservableProperty generates Title and IconSource properties that raise change
    /// notifications. Route is a plain property.
    /// </summary>
    [ObservableProperty] private string _title;
    [ObservableProperty] private string _iconSource;
    public string Route { get; set; }
}
