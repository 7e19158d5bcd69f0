/*
 * Code-behind for the login screen. It creates the LoginViewModel and starts it fully opaque with
 * the spinner off. It re-checks the form on every e-mail or password change, so vm.CanLogin is
 * true only for a plain, parseable address and a non-empty password.
 */
using FENLAZO.PC.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace FENLAZO.PC.Views
{
    public partial class LoginView : UserControl
    {
        private LoginViewModel vm;

        public LoginView()
        {
            InitializeComponent();
            vm = new LoginViewModel();
            DataContext = vm;

            vm.OpacitySetting = 1;
            vm.LoginSpinner = false;
        }

        private static bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                // Null or malformed input makes the MailAddress constructor throw, and that counts
                // as invalid.
                return false;
            }
        }

        private void ValidateForm()
        {
            if (!string.IsNullOrEmpty(EmailBox.Text) && IsValidEmail(EmailBox.Text) && !string.IsNullOrEmpty(MyPasswordBox.Password))
            {
                vm.CanLogin = true;
            }
            else
            {
                vm.CanLogin = false;
            }
        }

        private void Email_Changed(object sender, TextChangedEventArgs e)
        {
            ValidateForm();
        }

        private void MyPasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            ValidateForm();
        }

    }
}
