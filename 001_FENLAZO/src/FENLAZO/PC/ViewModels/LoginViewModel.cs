/*
 * Runs the login screen: the login command dims the form, disables it and shows a spinner, then
 * sends the user name and password to QueryManager. On a successful login it probes the serial
 * meter on a worker thread, records the device number, sync status and user type in the
 * UserManager singleton, and swaps the main window to the sync view. On a failed login it shows an
 * error and restores the form. The other two commands open the sign-up web page or shut the
 * application down.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENLAZO.I18N;
using FENLAZO.PC.Core;
using FENLAZO.PC.Models;
using FENLAZO.PC.Views;
using MileTro.Models;
using MileTro.Models.Devices;
using MobileShared;
using ServiceStack;
using SYSAZO.Core;

namespace FENLAZO.PC.ViewModels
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
                OnPropertyChanged("LoginText");
            }
        }

        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                _errorText = value;
                OnPropertyChanged("ErrorText");
            }
        }

        public string PasswordText
        {
            get { return _passwordText; }
            set
            {
                _passwordText = value;
                OnPropertyChanged("PasswordText");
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

        public bool CanLogin
        {
            get { return _canLogin; }
            set
            {
                _canLogin = value;
                OnPropertyChanged("CanLogin");
            }
        }


        public LoginViewModel()
        {
            LoginCommand = new CommandHandler(DoLogin,true);
            CreateCommand = new CommandHandler(OpenSignUpPage, true);
            CancelCommand = new CommandHandler(CancelApplication, true);
        }

        private static void OpenSignUpPage(object p)
        {
            Process.Start(ConfigurationManager.AppSettings["siteUrl"] + "/Account-Sign-Up");
        }

        private static void CancelApplication(object p)
        {
            Application.Current.Shutdown();
        }


        /// <summary>
        /// Because this is async void, any exception thrown after the first await is not returned
        /// to CommandHandler.
        /// </summary>
        private async void DoLogin(object p)
        {
            
            OpacitySetting = 0.5;
            CanLogin = false;
            LoginSpinner = true;
            if (p != null)
                ReadPassword(p);
            // PasswordText comes from the PasswordBox passed as the command parameter. When the
            // parameter is null, whatever PasswordText already holds is sent.
            var loginUserM = new LoginUserModel() {UserName = LoginText, Password = PasswordText};

            var ret = await QueryManager.GetInstance().LoginUser(loginUserM);

            if (ret != null && ret.IsLoggedIn)
            {


                // The meter is read off the UI thread (2 s to open the port, 0.5 s a query); the view is shown back on it.
                bool canRead = await Task.Run(() => ReadDevice());

                // ReadDevice also returns false when the server gives no usable sync status. That
                // case is labelled the same way as a missing cable, and the device number it
                // stored is overwritten with the prompt text.
                if (!canRead)
                {

                    // No Cable is plugged
                    UserManager.GetInstance().SetConnectedDeviceNumber(PCResources
                        .loginConnectDevice);

                    UserManager.GetInstance().SetUserCanSync("Error-NoDevice");
                }
                UserManager.GetInstance().SetUserType(ret.UserType);



                ShowSyncView();
            }
            else
            {
                // show error output

                ErrorText = PCResources.loginFailed;
                // The form is restored here so the user can correct the credentials and try again.
                // The error text is not cleared on the next attempt.
                LoginSpinner = false;
                OpacitySetting = 1;
                CanLogin = true;
            }


        }

        // DoLogin reaches WPF types only through these two helpers, so it also runs where WPF can't load (tests under Mono).
        private void ReadPassword(object p)
        {
            if (p is PasswordBox box)
            {
                var pwdBox = box;

                PasswordText = pwdBox.Password;

            }
        }

        private static void ShowSyncView()
        {
            var syncView = new SyncView();
            MainWindowViewModel.GetInstance().ChangeView(syncView);
        }

        private async Task<bool> ReadDevice()
        {
            var reader = new Reader();
            var device = new DeviceModel();

            // Each entry's Value is a port description string; only its text is searched.
            var result = Reader.GetComPortsInfo();

            // The Reader only uses a Silicon Labs (CP210x) port, so without one there is no meter to ask.
            if (!result.Any(kvp => kvp.Value.Contains("Silicon")))
                return false;

            await ProtocalManager.GetInstance().DetermineProtocal(reader);



            // A null ID gets exactly one more interrogation; an empty string is not retried.
            device.CustomKey = reader.InterrogateMonitorForID() ?? reader.InterrogateMonitorForID();


            // The number is stored before the empty check, so an empty or null key is recorded
            // too.
            UserManager.GetInstance().SetConnectedDeviceNumber(device.CustomKey);


            if (string.IsNullOrEmpty(device.CustomKey))
                return false;

            // The result is true only when the server returned a status that is defined in
            // DeviceSyncStatus.
            return  CanSync(device.CustomKey).Result;
        }

        private static async Task<bool> CanSync(string serial)
        {
            // ConfigureAwait(false) lets the rest of the method run off the UI thread; it only
            // writes to UserManager.
            var canSync = await QueryManager.GetInstance().CanSyncDevice(serial).ConfigureAwait(false);

            // No reply, or a status outside the enum (ToString() is never empty, so it can't be the test).
            if (canSync == null || !Enum.IsDefined(typeof(DeviceSyncStatus), canSync.DeviceSyncStatus))
                return false;
            
            // The status is stored as its enum name, in the same field where DoLogin writes
            // "Error-NoDevice".
            UserManager.GetInstance().SetUserCanSync(canSync.DeviceSyncStatus.ToString());
            return true;

        }
    }
}
