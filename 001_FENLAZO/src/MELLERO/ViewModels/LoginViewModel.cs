/*
 * Drives the sign-in screen. The login command sends the entered credentials through QueryManager.
 * On success it probes for a meter, stores the device number, sync status and user type in
 * UserManager, then swaps in a SyncView that reads those values. The other commands open the
 * configured registration address or shut the application down, and opacity, spinner and login
 * availability are notifying properties that are toggled around the login call.
 */
using MELLERO.Core;
using MELLERO.Models;
using MELLERO.Views;
using FENLAZO.I18N;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SYSAZO.Core;
using MileTro.Models;
using ServiceStack;
using Task = System.Threading.Tasks.Task;

namespace MELLERO.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        private string _loginText;
        private string _errorText;
        private string _passwordText;
        private double _opacitySetting;
        private bool _loginSpinner;
        private bool _canLogin;

        public ICommand LoginCommand { get; set; }
        public ICommand CreateCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public string LoginText
        {
            get { return _loginText; }
            set
            {
                _loginText = value;
                OnPropertyChanged(nameof(LoginText));
            }
        }

        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                _errorText = value;
                OnPropertyChanged(nameof(ErrorText));
            }
        }

        public string PasswordText
        {
            get { return _passwordText; }
            set
            {
                _passwordText = value;
                OnPropertyChanged(nameof(PasswordText));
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

        public bool CanLogin
        {
            get { return _canLogin; }
            set
            {
                _canLogin = value;
                OnPropertyChanged(nameof(CanLogin));
            }
        }

        public LoginViewModel()
        {
            LoginCommand = new CommandHandler(DoLogin, true);
            CreateCommand = new CommandHandler(OpenSignUpPage, true);
            CancelCommand = new CommandHandler(CancelApplication, true);
        }

        private static void OpenSignUpPage(object p)
        {
            Process.Start(ConfigurationManager.AppSettings["registerUrl"]);
        }

        private static void CancelApplication(object p)
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// This is async void because it is a command callback; the busy state set first is undone
        /// only on failure, since on success the whole view is replaced.
        /// </summary>
        private async void DoLogin(object p)
        {
            OpacitySetting = 0.5;
            CanLogin = false;
            LoginSpinner = true;

            // The password arrives as the command parameter, a PasswordBox; any other parameter
            // leaves PasswordText at its previous value.
            var passwordBox = p as PasswordBox;
            if (passwordBox != null)
            {
                PasswordText = passwordBox.Password;
            }

            var loginModel = new LoginUserModel()
            {
                UserName = LoginText,
                Password = PasswordText
            };

            var ret = await QueryManager.GetInstance().LoginUser(loginModel);
            // A null reply and a reply with IsLoggedIn false are both treated as a failed login.
            if (ret != null && ret.IsLoggedIn)
            {
                var connected = await ReadDevice().ConfigureAwait(false);

                // This covers both cases where no serial port is found and where the can-sync
                // query returns no status; either way the screen shows the no-device error, with
                // the connect-device prompt in place of a serial.
                if (!connected)
                {
                    UserManager.GetInstance().SetConnectedDeviceNumber(PCResources.loginConnectDevice);
                    UserManager.GetInstance().SetUserCanSync("Error-NoDevice");
                }

                // All UserManager values must be set before the SyncView is constructed, because
                // its constructor reads them only once.
                UserManager.GetInstance().SetUserType(ret.UserType);
                var successview = new SyncView();
                MainWindowViewModel.GetInstance().ChangeView(successview);
            }
            else
            {
                ErrorText = PCResources.loginFailed;
                LoginSpinner = false;
                OpacitySetting = 1;
                CanLogin = true;
            }
        }

        private async Task<bool> ReadDevice()
        {
            var mConnection = new Reader();
            var currentDevice = new DeviceModel();
            // for auto search device
            var result = Reader.GetComPortsInfo();

            // The protocol is determined even when no port is listed, because the empty check
            // comes after it.
            await ProtocalManager.GetInstance().DetermineProtocal(mConnection);

            if (result.IsNullOrEmpty())
            {
                return false;
            }

            // If the first ID query returns null it is asked once more, and a second null is
            // stored as the device number.
            currentDevice.CustomKey = mConnection.InterrogateMonitorForID() ?? mConnection.InterrogateMonitorForID();
            UserManager.GetInstance().SetConnectedDeviceNumber(currentDevice.CustomKey);

            // Returns the CanSync outcome, which is true only when a non-empty status was stored.
            return await CanSync(currentDevice.CustomKey);
        }

        private static async Task<bool> CanSync(string serial)
        {
            var canSyncResult = await QueryManager.GetInstance().CanSyncDevice(serial).ConfigureAwait(false);
            // A null reply makes the whole expression null, so it returns false just as for an
            // empty status, and the stored can-sync value is left unchanged.
            if (string.IsNullOrEmpty(canSyncResult?.DeviceSyncStatus.ToString()))
            {
                return false;
            }
            
            UserManager.GetInstance().SetUserCanSync(canSyncResult.DeviceSyncStatus.ToString());
            return true;
        }
    }
}
