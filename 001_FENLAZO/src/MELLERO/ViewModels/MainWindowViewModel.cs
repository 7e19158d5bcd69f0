/*
 * Holds the main window and replaces its content region to move between screens; every view change
 * in these files goes through the single lazily created instance from GetInstance.
 */
using System.Windows.Controls;
using System.Windows.Media;
using MELLERO.Views;

namespace MELLERO.ViewModels
{
    public class MainWindowViewModel : BaseViewModel
    {
        private static MainWindowViewModel _instance;

        public static MainWindowViewModel GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MainWindowViewModel();
            }

            return _instance;
        }

        public MainWindow MainWindow { get; set; }

        public MainWindowViewModel()
        {
        }

        public void ChangeView(UserControl View)
        {
            // Until MainWindow is assigned, view changes are silently dropped.
            if (MainWindow != null)
            {
                MainWindow.MainContent.Content = View;
                // The version label is gray on the login view and light gray on every other view.
                var backgroudColor = View is LoginView ? Brushes.Gray : Brushes.LightGray;
                MainWindow.Version.Foreground = backgroudColor;
            }
        }
    }
}
