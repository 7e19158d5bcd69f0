using System;
using System.Configuration;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENLAZO.I18N;
using FENLAZO.PC.Core;
using FENLAZO.PC.Models;
using FENLAZO.PC.Views;
using MileTro.Models;
using ServiceStack;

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


        private async void DoLogin(object p)
        {
            
            OpacitySetting = 0.5;
            CanLogin = false;
            LoginSpinner = true;
            if (p is PasswordBox box)
            {
                var pwdBox = box;

                PasswordText = pwdBox.Password;

            }
            var loginUserM = new LoginUserModel() {UserName = LoginText, Password = PasswordText};

            var ret = await QueryManager.GetInstance().LoginUser(loginUserM);

            if (ret != null && ret.IsLoggedIn)
            {


                bool canRead = await ReadDevice().ConfigureAwait(false);

                if (!canRead)
                {

                    // No Cable is plugged
                    UserManager.GetInstance().SetConnectedDeviceNumber(PCResources
                        .loginConnectDevice);

                    UserManager.GetInstance().SetUserCanSync("Error-NoDevice");
                }
                UserManager.GetInstance().SetUserType(ret.UserType);



                var syncView = new SyncView();
                MainWindowViewModel.GetInstance().ChangeView(syncView);
            }
            else
            {
                // show error output

                ErrorText = PCResources.loginFailed;
                LoginSpinner = false;
                OpacitySetting = 1;
                CanLogin = true;
            }


        }

        private async Task<bool> ReadDevice()
        {
            var reader = new Reader();
            var device = new DeviceModel();

            var result = Reader.GetComPortsInfo();


            await ProtocalManager.GetInstance().DetermineProtocal(reader);


            if (result.IsNullOrEmpty())
                return false;



            device.CustomKey = reader.InterrogateMonitorForID() ?? reader.InterrogateMonitorForID();


            UserManager.GetInstance().SetConnectedDeviceNumber(device.CustomKey);


            return  CanSync(device.CustomKey).Result;
        }

        private static async Task<bool> CanSync(string serial)
        {
            var canSync = await QueryManager.GetInstance().CanSyncDevice(serial).ConfigureAwait(false);

            if (string.IsNullOrEmpty(canSync?.DeviceSyncStatus.ToString()))
                return false;
            
            UserManager.GetInstance().SetUserCanSync(canSync.DeviceSyncStatus.ToString());
            return true;

        }
    }
}
