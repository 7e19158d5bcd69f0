/*
 * Backs the sync screen whose appearance SyncView sets up. The sync command re-checks the meter
 * when SyncView left it in an error state marked by syncTitle2. Otherwise it reads the meter's
 * readings and uploads them. It then moves the main window to a rebuilt SyncView, a success view
 * or an error view, and because every branch ends by swapping the main content, the busy state set
 * at the start is never reset.
 */
using MELLERO.Core;
using MELLERO.Views;
using SYSAZO.Core;
using FENLAZO.I18N;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MileTro.Models;
using ServiceStack;

namespace MELLERO.ViewModels
{
    public class SyncViewModel : BaseViewModel
    {
        private bool _isEnabled;
        private bool _enableSync;
        private string _syncTitle;
        private double _opacitySetting;
        private bool _loginSpinner;
        private int _loginSpinnerRow;

        public ICommand SyncCommand { get; set; }
        public ICommand LogoutCommand { get; set; }
        public ICommand OpenPortalCommand { get; set; }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public bool EnableSync
        {
            get { return _enableSync; }
            set
            {
                _enableSync = value;
                OnPropertyChanged(nameof(EnableSync));
            }
        }

        public string SyncTitle
        {
            get { return _syncTitle; }
            set
            {
                _syncTitle = value;
                OnPropertyChanged(nameof(SyncTitle));
            }
        }
        public double OpacitySetting
        {
            get { return _opacitySetting; }
            set
            {
                _opacitySetting = value;
                OnPropertyChanged(nameof(OpacitySetting));
            }
        }
        public bool LoginSpinner
        {
            get { return _loginSpinner; }
            set
            {
                _loginSpinner = value;
                OnPropertyChanged(nameof(LoginSpinner));
            }
        }
        public int LoginSpinnerRow
        {
            get { return _loginSpinnerRow; }
            set
            {
                _loginSpinnerRow = value;
                OnPropertyChanged(nameof(LoginSpinnerRow));
            }
        }

        public SyncViewModel()
        {
            SyncCommand = new CommandHandler(SyncDatas, true);
            LogoutCommand = new CommandHandler(CloseApplication, true);
            OpenPortalCommand = new CommandHandler(OpenPatientLogin, true);
        }
 
        private async void SyncDatas(object p)
        {
            EnableSync = false;
            OpacitySetting = 0.3;
            LoginSpinner = true;
            var mConnection = new Reader();
            var currentDevice = new DeviceModel();

            await ProtocalManager.GetInstance().DetermineProtocal(mConnection);

            // The title doubles as the mode flag: syncTitle2 is set only for the two error states,
            // so this branch re-reads the device ID instead of uploading.
            if (SyncTitle == PCResources.syncTitle2)
            {
                // The ID query runs on a task started with StartNew, and the handler resumes on
                // the UI thread after the await.
                currentDevice.CustomKey = await Task.Factory.StartNew(() => mConnection.InterrogateMonitorForID());
                UserManager.GetInstance().SetConnectedDeviceNumber(currentDevice.CustomKey);
                // An empty ID skips the query, so the previous can-sync status stays in
                // UserManager and the rebuilt view shows the same state.
                if (!string.IsNullOrEmpty(currentDevice.CustomKey))
                {
                    await CanSync(currentDevice.CustomKey);
                }

                // A new SyncView rereads UserManager, and that is how the updated status becomes
                // visible.
                var vm = new SyncView();
                MainWindowViewModel.GetInstance().ChangeView(vm);
            }
            else
            {
                var badCrcRetryCount = 0;
                var syncSuccess = false;

                // There are at most two passes, each reading the meter up to twice when it returns
                // null; for example, null, null, then readings that SyncDevice rejects ends after
                // four reads with the error view.
                while (badCrcRetryCount < 2)
                {
                    currentDevice = await Task.Factory.StartNew(() => mConnection.InterrogateMonitor());

                    if (currentDevice == null)
                    {
                        currentDevice = await Task.Factory.StartNew(() => mConnection.InterrogateMonitor());
                    }

                    // A device with no readings counts as a failed pass, the same as no device.
                    if (currentDevice != null && currentDevice.DeviceReadings.Any())
                    {
                        var result = await QueryManager.GetInstance().SyncDevice(currentDevice);
                        // Any non-null upload reply counts as success.
                        if (result != null)
                        {
                            syncSuccess = true;
                            var successView = new SuccessView();
                            MainWindowViewModel.GetInstance().ChangeView(successView);
                            break;
                        }
                    }

                    badCrcRetryCount++;
                }

                if (!syncSuccess)
                {
                    var errorview = new ErrorView();
                    MainWindowViewModel.GetInstance().ChangeView(errorview);
                }
            }

        }

        private static void OpenPatientLogin(object p)
        {
            Process.Start(ConfigurationManager.AppSettings["portalUrl"]);
        }

        /// <summary>
        /// Returns to a new login view, and the application keeps running.
        /// </summary>
        private static void CloseApplication(object p)
        {
            var loginview = new LoginView();
            MainWindowViewModel.GetInstance().ChangeView(loginview);
        }
        
        private async Task<bool> CanSync(string serial)
        {
            var canSyncResult = await QueryManager.GetInstance().CanSyncDevice(serial).ConfigureAwait(false);
            // A null reply yields null, and ?? true turns that into a false return, the same as
            // for an empty status.
            if (canSyncResult?.DeviceSyncStatus.ToString().IsNullOrEmpty() ?? true )
            {
                return false;
            }

            UserManager.GetInstance().SetUserCanSync(canSyncResult.DeviceSyncStatus.ToString());
            return true;
        }
    }
}
