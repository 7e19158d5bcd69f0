/*
 * Keeps the login button's enabled state in step with the form. Each edit to the email or password
 * box rechecks that the email is a bare address and the password is non-empty, and writes the
 * result to CanLogin. The constructor starts the form fully opaque with the spinner off.
 */
using System.Windows;
using System.Windows.Controls;
using MELLERO.ViewModels;

namespace MELLERO.Views
{
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView
    {
        private LoginViewModel vm;

        public LoginView()
        {
            InitializeComponent();
            vm = new LoginViewModel();
            DataContext = vm;
            vm.OpacitySetting = 1d;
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
                return false;
            }
        }

        private void ValidateForm()
        {
            if (!string.IsNullOrEmpty(EmailBox.Text) &&
                IsValidEmail(EmailBox.Text) &&
                !string.IsNullOrEmpty(MyPasswordBox.Password))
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
