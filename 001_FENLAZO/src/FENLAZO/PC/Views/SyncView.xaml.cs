/*
 * Builds the sync screen from state held in the shared UserManager. The user type picks patient or
 * clinician styling. The sync status string (OK, NewDevice, Error or Error-NoDevice) sets the
 * status circle colors, message, title, sync button size and margin, and spinner row. Bound values
 * go through the view model (EnableSync, LoginSpinnerRow, SyncTitle), while control properties are
 * set directly. For a new meter, the confirmation checkbox handlers turn the sync button on and
 * off.
 */
using FENLAZO.PC.Core;
using FENLAZO.PC.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FENLAZO.I18N;

namespace FENLAZO.PC.Views
{
    public partial class SyncView : UserControl
    {
        /// <summary>
        /// Kept as a field so the constructor can set bound properties after the data context is
        /// assigned.
        /// </summary>
        private SyncViewModel vm;

        public SyncView()
        {
            InitializeComponent();
            vm = new SyncViewModel();
            DataContext = vm;

            // Same starting state as the login screen: OpacitySetting is 1 and the spinner is off.
            vm.OpacitySetting = 1;
            vm.LoginSpinner = false;

            var userType = UserManager.GetInstance().GetUserType();
            // The value is a status string compared against the cases below. For a patient, null
            // or any other string matches no case, so the XAML defaults stay and no SyncTitle is
            // set.
            var errorType = UserManager.GetInstance().GetUserCanSync();
            var connectedDeviceNumber = UserManager.GetInstance().GetConnectedDeviceNumber();

            // Each status uses a pair of brushes: the darker shade fills the status circle and the
            // lighter one draws its stroke.
            var converter = new BrushConverter();
            var greenColor = (SolidColorBrush)converter.ConvertFrom("#51b729");
            var lightGreenColor = (SolidColorBrush)converter.ConvertFrom("#64e831");
            var orangeColor = (SolidColorBrush)converter.ConvertFrom("#dc851a");
            var lightOrangeColor = (SolidColorBrush)converter.ConvertFrom("#ff9e26");
            var redColor = (SolidColorBrush)converter.ConvertFrom("#eb0a0a");
            var lightRed = (SolidColorBrush)converter.ConvertFrom("#ff6969");
            var blueColor = (SolidColorBrush)converter.ConvertFrom("#2c4979");
            var darkBlueColor = (SolidColorBrush)converter.ConvertFrom("#428be8");

            // Patient interface
            if (userType == "Patient")
            {
                // Change Status Circle
                switch (errorType)
                {
                    // Sync available, device connected and account associated with device  
                    case "OK":
                        // Change Sync button state and loading icon position
                        vm.EnableSync = true;
                        // Every state with sync enabled uses spinner row 6; only NewDevice uses
                        // row 5.
                        vm.LoginSpinnerRow = 6;

                        // Change Status Circle Colors
                        statusCircle.Fill = greenColor;
                        statusCircle.Stroke = lightGreenColor;

                        // Change Sync Button width
                        SyncBtn.Width = 179;

                        // Change Title
                        vm.SyncTitle = PCResources.syncTitle1;
                        // OK leaves the message text and the button margin at their XAML defaults.
                        break;
                    // Associate 
                    case "NewDevice":
                        // Set everything inactive up until we find if the user wants to associate the device
                        // Change Sync button state and loading icon position
                        vm.EnableSync = false;
                        // The checkbox handlers set SyncBtn.IsEnabled, which its two-way binding
                        // hands on to EnableSync, so SyncDatas can still turn it off.
                        vm.LoginSpinnerRow = 5;

                        // Change Status Circle Colors
                        statusCircle.Fill = orangeColor;
                        statusCircle.Stroke = lightOrangeColor;
                        
                        // Show checkbox and change text
                        newDeviceLabel.Visibility = Visibility.Visible;
                        checkBox.Visibility = Visibility.Visible;
                        checkboxLabel.Visibility = Visibility.Visible;
                        textBlock.Text = PCResources.syncConfirmAssociateAccountError;
                        textBlock.Margin = new Thickness(30, 0, 30, 0);

                        // Change Sync button state, width and position
                        SyncBtn.IsEnabled = false; 
                        // This top margin of 11 is the smallest of all the states; the error
                        // states use 40 or 78. The width of 179 is shared with OK.
                        SyncBtn.Margin =new Thickness (0,11,0,0);
                        SyncBtn.Width = 179;

                        // Change Title
                        vm.SyncTitle = PCResources.syncTitle1;
                        break;
                    // Generic Error 
                    case "Error":
                        // Change Sync button state and loading icon position
                        vm.EnableSync = true;
                        vm.LoginSpinnerRow = 6;

                        // Change Status Circle Colors
                        statusCircle.Fill = redColor;
                        statusCircle.Stroke = lightRed;

                        // Change Text
                        textBlock.Text = PCResources.syncDeviceNotMatchAccountError;

                        // Change Sync button position
                        SyncBtn.Margin =new Thickness (0,40,0,0);
                        // Both patient error states use the narrower width of 128 and syncTitle2,
                        // while OK and NewDevice use 179 and syncTitle1.
                        SyncBtn.Width = 128;

                        // Change Title
                        vm.SyncTitle = PCResources.syncTitle2;
                        break;
                    // No Device connected
                    case "Error-NoDevice":
                        // Change Sync button state and loading icon position
                        vm.EnableSync = true;
                        // Sync stays enabled even with no meter connected, as in the generic error
                        // case.
                        vm.LoginSpinnerRow = 6;

                        // Change Status Circle Colors
                        statusCircle.Fill = redColor;
                        statusCircle.Stroke = lightRed;

                        // Change Text
                        textBlock.Text = PCResources.syncNoDeviceConnectedError;

                        // Change Sync button width and position
                        SyncBtn.Margin = new Thickness(0, 78, 0, 0);
                        // Unlike the clinician branch, the patient error cases leave textBlock's
                        // margin unchanged.
                        SyncBtn.Width = 128;

                        // Change Title
                        vm.SyncTitle = PCResources.syncTitle2;
                        break;
                }


            }
            // Clinician interface
            else
            {
                // Change Screen Color
                Background = darkBlueColor;

                // Clinicians can always press sync. The status only changes colors, text and
                // layout, and any status other than Error-NoDevice or Error, NewDevice included,
                // is shown as ready to sync with no checkbox.
                vm.EnableSync = true;
                vm.LoginSpinnerRow = 6;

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


                if (errorType == "Error-NoDevice")
                {
                    // Change Status Circle Colors
                    statusCircle.Fill = redColor;
                    statusCircle.Stroke = lightRed;

                    // Change Text
                    textBlock.Text = PCResources.syncNoDeviceConnectedError;
                    // The error messages use a top margin of 18, while the ready message uses 24.
                    textBlock.Margin = new Thickness(30, 18, 30, 0);

                    // Change Sync button width and position
                    SyncBtn.Margin = new Thickness(0, 78, 0, 0);
                    SyncBtn.Width = 128;

                    // Change Title
                    vm.SyncTitle = PCResources.syncTitle2;

                }
                else if (errorType == "Error")
                {
                    // Change Status Circle Colors
                    statusCircle.Fill = redColor;
                    statusCircle.Stroke = lightRed;

                    // Change Text
                    textBlock.Text = PCResources.syncPatientNotInYourGroupError;
                    // For the same "Error" status, clinicians see the not-in-your-group message,
                    // while patients see the device-does-not-match-account message.
                    textBlock.Margin = new Thickness(30, 18, 30, 0);

                    // Change Sync button width and position
                    SyncBtn.Margin = new Thickness(0, 40, 0, 0);
                    SyncBtn.Width = 128;

                    // Change Title
                    vm.SyncTitle = PCResources.syncTitle2;

                }
                else
                {
                    // Change Status Circle Colors
                    statusCircle.Fill = greenColor;
                    statusCircle.Stroke = lightGreenColor;

                    // Change Text
                    textBlock.Text = PCResources.syncDeviceReadyToSync;
                    textBlock.Margin = new Thickness(30, 24, 30, 0);

                    // Change Sync button width and position
                    SyncBtn.Margin = new Thickness(0, 78, 0, 0);
                    SyncBtn.Width = 128;

                    // Change Title
                    vm.SyncTitle = PCResources.syncTitle3;
                }



            }


            // A null or empty number leaves the label's XAML content in place.
            if (!string.IsNullOrEmpty(connectedDeviceNumber))
            {
                deviceNumber.Content = connectedDeviceNumber;
            }
         
        }

        /// <summary>
        /// Ticking the confirmation checkbox enables the button that the NewDevice case disabled,
        /// and unticking it disables the button again.
        /// </summary>
        private void CheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
         
           SyncBtn.IsEnabled = true;
        }
        private void CheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
         
            SyncBtn.IsEnabled = false;
        }

    }
}
