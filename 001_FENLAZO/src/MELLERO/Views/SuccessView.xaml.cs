/*
 * Builds the success screen and shows the connected device number taken from the shared user
 * manager. For any user type other than "Patient", including null, it recolours the background,
 * header, logout link and portal link with two brushes built from hex strings, and it swaps which
 * triangle image is visible.
 */
using System.Windows.Media;
using MELLERO.Core;
using MELLERO.ViewModels;

namespace MELLERO.Views
{
    /// <summary>
    /// Interaction logic for SuccessView.xaml
    /// </summary>
    public partial class SuccessView
    {
        public SuccessView()
        {
            InitializeComponent();

            DataContext = new SuccessViewModel();

            var deviceNumber = UserManager.GetInstance().GetConnectedDeviceNumber();
            string userType = UserManager.GetInstance().GetUserType();

            var  bc= new BrushConverter();
            var blue = (SolidColorBrush)bc.ConvertFrom("#2c4979");
            var blueBtn = (SolidColorBrush)bc.ConvertFrom("#428be8");
            this.deviceNumber.Content = deviceNumber;

            // The comparison is exact and case-sensitive, so "patient" or an empty type also gets
            // the alternate styling.
            if (userType != "Patient")
            {
                // Change background color if user is not a patient
                Background = blueBtn;
                this.imageTriangle.Visibility = System.Windows.Visibility.Hidden;
                this.imageTriangleBlue.Visibility = System.Windows.Visibility.Visible;
                this.header.Fill = blue;
                this.logoutButton.Background = blueBtn;
                this.logoutButton.Foreground = new SolidColorBrush(Colors.White);
                this.portalButton.Background = blueBtn;
                this.portalButton.Foreground = new SolidColorBrush(Colors.White);
            }
        }
    }
}
