/*
 * Shows the main window and registers it with the shared main view model. Then it swaps in the
 * login view and forces TLS 1.2 for later web requests.
 */
using System.Net;
using System.Windows;
using MELLERO.ViewModels;
using MELLERO.Views;

namespace MELLERO
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // Create the MainWindow
            var mainWindow = new MainWindow();
            var mainVm = MainWindowViewModel.GetInstance();
            mainVm.MainWindow = mainWindow;
            mainWindow.Show();
            var loginView = new LoginView();
            mainVm.ChangeView(loginView);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

    }
}
