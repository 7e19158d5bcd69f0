/*
 * Commands for the success screen: one returns to a fresh login view, and the other opens the care
 * portal sign-on page through Process.Start.
 */
using MELLERO.Core;
using MELLERO.Views;
using System.Diagnostics;
using System.Windows.Input;

namespace MELLERO.ViewModels
{
    public class SuccessViewModel : BaseViewModel
    {
        public ICommand LogoutCommand { get; set; }
        public ICommand OpenPortalCommand { get; set; }

        public SuccessViewModel()
        {
            LogoutCommand = new CommandHandler(CloseApplication, true);
            OpenPortalCommand = new CommandHandler(OpenPatientLogin, true);
        }

        private static void OpenPatientLogin(object p)
        {
            // Unlike SyncViewModel, this address is fixed in code instead of being read from the
            // portalUrl setting.
            Process.Start("http://www.careportal.example/Account-Sign-Up/Account-Sign-On");
        }

        private static void CloseApplication(object p)
        {
            var loginview = new LoginView();
            MainWindowViewModel.GetInstance().ChangeView(loginview);
        }
    }
}
