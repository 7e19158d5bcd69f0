/*
 * Sets up the success screen. It binds to a new SuccessViewModel and puts the connected meter
 * number from the shared UserManager into the deviceNumber label. For non-patient users it
 * switches the background, logo, header and buttons to the blue clinician styling.
 */
using FENLAZO.PC.Core;
using FENLAZO.PC.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FENLAZO.PC.Views
{
    /// <summary>
    /// Interaction logic for Successview.xaml
    /// </summary>
    public partial class SuccessView : UserControl
    {

        public SuccessView()
        {
            InitializeComponent();
            DataContext = new SuccessViewModel();

            var connectedDeviceNumber = UserManager.GetInstance().GetConnectedDeviceNumber();
            var userType = UserManager.GetInstance().GetUserType();

            // Uses the same brushes and branch as ErrorView: any user type other than exactly
            // "Patient", null included, gets the blue look.
            var converter = new BrushConverter();
            var blueColor = (SolidColorBrush)converter.ConvertFrom("#2c4979");
            var darkBlueColor = (SolidColorBrush)converter.ConvertFrom("#428be8");

            // Set unconditionally, so a null or empty number replaces whatever content the XAML
            // gave the label.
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
