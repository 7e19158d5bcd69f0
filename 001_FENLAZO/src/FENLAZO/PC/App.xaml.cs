/*
 * Starts the app: shows the main window, hands it to the shared MainWindowViewModel instance, and
 * asks that view model to show the login view first. HTTPS connections are then limited to TLS 1.2
 * and 1.3.
 */
using FENLAZO.PC.ViewModels;
using FENLAZO.PC.Views;
using System.Windows;

namespace FENLAZO.PC
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var mainWindow = new MainWindow();
            var mainWindowViewModel = MainWindowViewModel.GetInstance();
            mainWindowViewModel.MainWindow = mainWindow;
            mainWindow.Show();

            var loginView = new LoginView();
            mainWindowViewModel.ChangeView(loginView);

            // Set the protocols allowed for HTTPS connections
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;
        }
    }
}
