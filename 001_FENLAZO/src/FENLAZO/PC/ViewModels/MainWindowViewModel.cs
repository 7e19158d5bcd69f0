/*
 * A lazily created shared instance holds the main window. ChangeView replaces the window's content
 * area and colours the version text gray for the login view and light gray for any other view. The
 * other view models navigate through GetInstance, so MainWindow must be assigned first.
 */
using System.Windows.Controls;
using System.Windows.Media;
using FENLAZO.PC.Views;

namespace FENLAZO.PC.ViewModels
{
    public class MainWindowViewModel : BaseViewModel
    {

        public MainWindow MainWindow { get; set; }


        private static MainWindowViewModel _instance;



        public static MainWindowViewModel GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MainWindowViewModel();
            }

            return _instance;
        }


        public MainWindowViewModel()
        {

        }

        public void ChangeView(UserControl View)
        {
            // If MainWindow is not set, the call does nothing and the view is not shown.
            if (MainWindow != null)
            {
                MainWindow.MainContent.Content = View;
                var color = View is LoginView ? Brushes.Gray : Brushes.LightGray;
                MainWindow.Version.Foreground = color;

            }

        }
    }
}
