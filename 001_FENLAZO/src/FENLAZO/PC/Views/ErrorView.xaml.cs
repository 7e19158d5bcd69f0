/*
 * Sets up the error screen. It binds to a new SuccessViewModel, shows the connected meter number
 * from the shared UserManager, and restyles itself in blue for clinicians. Patients keep the look
 * defined in the XAML.
 */
using FENLAZO.PC.Core;
using FENLAZO.PC.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FENLAZO.PC.Views
{
    /// <summary>
    /// Interaction logic for ErrorView.xaml
    /// </summary>
    public partial class ErrorView : UserControl
    {

        public ErrorView()
        {
            InitializeComponent();
            DataContext = new SuccessViewModel();

            var connectedDeviceNumber = UserManager.GetInstance().GetConnectedDeviceNumber();
            var userType = UserManager.GetInstance().GetUserType();

            // Any user type that is not exactly "Patient" gets the clinician styling below,
            // including null. The comparison is case-sensitive.
            var converter = new BrushConverter();
            var blueColor = (SolidColorBrush)converter.ConvertFrom("#2c4979");
            var darkBlueColor = (SolidColorBrush)converter.ConvertFrom("#428be8");

            // The number is set even when it is null or empty, unlike SyncView, which only sets it
            // when it is non-empty.
            deviceNumber.Content = connectedDeviceNumber;

            // Clinician interface
            if (userType != "Patient")
            {
                // Change Screen Color
                this.Background = darkBlueColor;

                // Change Logo
                imageTriangle.Visibility = Visibility.Hidden;
                imageTriangleBlue.Visibility = Visibility.Visible;

                // Change Header
                header.Fill = blueColor;

                // Change Buttons
                logoutButton.Background = darkBlueColor;
                logoutButton.Foreground = new SolidColorBrush(Colors.White);

                portalButton.Background = darkBlueColor;
                portalButton.Foreground = new SolidColorBrush(Colors.White);

            }

        }

    }
}
