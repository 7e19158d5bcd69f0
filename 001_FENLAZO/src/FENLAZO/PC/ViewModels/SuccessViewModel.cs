/*
 * Backs the success screen. Logout does not exit the application: it puts a new LoginView into the
 * shared main window. The portal command opens the sign-on page under the siteUrl app setting in
 * the default browser.
 */
using System.Configuration;
using System.Diagnostics;
using System.Windows.Input;
using FENLAZO.PC.Core;
using FENLAZO.PC.Views;
using MobileShared;

namespace FENLAZO.PC.ViewModels
{
    public class SuccessViewModel : BaseViewModel
    {

        public ICommand LogoutCommand { get; set; }

        public ICommand OpenPortalCommand { get; set; }


        public SuccessViewModel()
        {
            LogoutCommand = new CommandHandler(CloseApplication,true);
            OpenPortalCommand = new CommandHandler(OpenPatientLogin,true);
        }

        private static void OpenPatientLogin(object p)
        {
            Process.Start(ConfigurationManager.AppSettings["siteUrl"] + "/Account-Sign-Up/Account-Sign-On");
        }

        private static void CloseApplication(object p)
        {
            var v = new LoginView();
            MainWindowViewModel.GetInstance().ChangeView(v);
        }

       
    }
}
