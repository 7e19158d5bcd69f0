/*
 * Backs the sync screen. The sync command disables the button, dims the screen and shows the
 * spinner, then works out the meter's serial protocol on a worker thread. Next it branches on
 * SyncTitle: one path re-reads the meter ID, refreshes the sync status through UserManager and
 * reloads the sync view. The other path reads the meter's readings and uploads them, ending on the
 * success view or the error view. Navigation goes through the MainWindowViewModel singleton.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using FENLAZO.I18N;
using FENLAZO.PC.Core;
using FENLAZO.PC.Views;
using MileTro.Models;
using MileTro.Models.Devices;
using MobileShared;
using SYSAZO.Core;

namespace FENLAZO.PC.ViewModels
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
                OnPropertyChanged("IsEnabled");
            }
        }


        public bool EnableSync
        {
            get { return _enableSync; }
            set
            {
                _enableSync = value;
                OnPropertyChanged("EnableSync");
            }
        }



        public string SyncTitle
        {
            get { return _syncTitle; }
            set
            {
                _syncTitle = value;
                OnPropertyChanged("SyncTitle");
            }
        }

        public double OpacitySetting
        {
            get { return _opacitySetting; }
            set
            {
                _opacitySetting = value;
                OnPropertyChanged("OpacitySetting");
            }
        }

        public bool LoginSpinner
        {
            get { return _loginSpinner; }
            set
            {
                _loginSpinner = value;
                OnPropertyChanged("LoginSpinner");
            }
        }

        public int LoginSpinnerRow
        {
            get { return _loginSpinnerRow; }
            set
            {
                _loginSpinnerRow = value;
                OnPropertyChanged("LoginSpinnerRow");
            }
        }





        public SyncViewModel()
        {
            SyncCommand = new CommandHandler(SyncDatas,true);
            LogoutCommand = new CommandHandler(CloseApplication,true);
            OpenPortalCommand = new CommandHandler(OpenPatientLogin,true);
        }

        private async void SyncDatas(object p)
        {
            EnableSync = false;
            OpacitySetting = 0.3;
            LoginSpinner = true;
            var device = new DeviceModel();

            var reader = new Reader();

            // Serial I/O off the UI thread.
            await Task.Run(() => ProtocalManager.GetInstance().DetermineProtocal(reader));

            
            // The branch depends on the displayed title holding exactly the syncTitle2 resource
            // text.
            if (SyncTitle == PCResources.syncTitle2)
            {


                // Unlike the login path, a null ID here is not retried.
                device.CustomKey = await Task.Factory.StartNew(reader.InterrogateMonitorForID);


                UserManager.GetInstance().SetConnectedDeviceNumber(device.CustomKey);

                // An empty ID skips the status check. The check's boolean result is ignored, and a
                // fresh SyncView replaces the screen either way.
                if (!string.IsNullOrEmpty(device.CustomKey))
                    await CanSync(device.CustomKey);

                var view = new SyncView();
                MainWindowViewModel.GetInstance().ChangeView(view);

            }
            else
            {
                // Despite its name, this counter counts every failed round: no device, no
                // readings, or a null upload reply.
                var badCrcRetryCount = 0;
                var syncSuccess = false;

                // There are at most two rounds, each with up to two interrogations. For example,
                // if both rounds fail, the count goes 1 then 2, the loop ends after four reads,
                // and the error view is shown.
                while (badCrcRetryCount < 2)
                {
                    device = await Task.Factory.StartNew(reader.InterrogateMonitor);

                    if (device == null)
                        device = await Task.Factory.StartNew(reader.InterrogateMonitor);

                    // A device with no readings is treated as a failure and is not uploaded.
                    if (device != null && device.DeviceReadings.Any())
                    {

                        // Any non-null reply counts as success.
                        var ret = await QueryManager.GetInstance().SyncDevice(device);
                        if (ret != null)
                        {
                            syncSuccess = true;
                            var successView = new SuccessView();
                            MainWindowViewModel.GetInstance().ChangeView(successView);
                            // Breaking here skips the increment and leaves the loop at once.
                            break;
                        }
                    }

                    badCrcRetryCount += 1;

                }
                // The dimmed state and spinner are never reset; the next view simply replaces the
                // screen.
                if (syncSuccess) return;
                var errorView = new ErrorView();
                MainWindowViewModel.GetInstance().ChangeView(errorView);


            }
        }

        private static void OpenPatientLogin(object p)
        {
            Process.Start(ConfigurationManager.AppSettings["siteUrl"] + "/Account-Sign-Up/Account-Sign-On");
        }

        /// <summary>
        /// Logout returns to a new login view instead of exiting the application.
        /// </summary>
        private static void CloseApplication(object p)
        {
            LoginView v = new LoginView();
            MainWindowViewModel.GetInstance().ChangeView(v);
        }

        /// <summary>
        /// This is the same check as LoginViewModel's. ConfigureAwait(false) applies only inside
        /// this method, and SyncDatas resumes on its own context after awaiting it.
        /// </summary>
        private async Task<bool> CanSync(string serial)
        {
            var canSync = await QueryManager.GetInstance().CanSyncDevice(serial).ConfigureAwait(false);

            // No reply, or a status outside the enum (ToString() is never empty, so it can't be the test).
            if (canSync == null || !Enum.IsDefined(typeof(DeviceSyncStatus), canSync.DeviceSyncStatus))
                return false;

            UserManager.GetInstance().SetUserCanSync(canSync.DeviceSyncStatus.ToString());
            return true;

        }


    }
}
