/*
 * Builds the sync screen's look from state that the login and sync flows leave in UserManager. The
 * user type, can-sync status string and connected device number are read once, in the constructor.
 * They are mapped to status circle colours, message text, button sizes and margins, and the
 * SyncTitle on a fresh SyncViewModel. Patients get one case per status; any other user type gets a
 * blue theme and only two error cases, with everything else shown as ready. The SyncTitle chosen
 * here later decides whether SyncViewModel re-checks the device or uploads readings, so a new
 * SyncView is built whenever the state must be shown again.
 */
using MELLERO.ViewModels;
using FENLAZO.I18N;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MELLERO.Views
{
    /// <summary>
    /// Interaction logic for SyncView.xaml
    /// </summary>
    public partial class SyncView : UserControl
    {
        /// <summary>
        /// Created in the constructor and set as DataContext, so each SyncView owns its own view
        /// model; what is set on vm below is what bindings and SyncViewModel.SyncDatas later see.
        /// </summary>
        private SyncViewModel vm;
        public SyncView()
        {
            // Must run first, because the named elements used below are assigned by it and would
            // be null before.
            InitializeComponent();
            vm = new SyncViewModel();
            DataContext = vm;
            vm.OpacitySetting = 1;
            vm.LoginSpinner = false;

            // Read only once, so the screen does not follow later UserManager changes; the flows
            // build a new SyncView to show new state.
            var type = Core.UserManager.GetInstance().GetUserType();
            var canSyncState = Core.UserManager.GetInstance().GetUserCanSync();
            var deviceNumber = Core.UserManager.GetInstance().GetConnectedDeviceNumber();

            SolidColorBrush green = (SolidColorBrush)new BrushConverter().ConvertFrom("#51b729");
            SolidColorBrush brightGreen = (SolidColorBrush)new BrushConverter().ConvertFrom("#64e831");
            SolidColorBrush orangeColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#dc851a");
            SolidColorBrush brightOrangeColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#ff9e26");
            SolidColorBrush redColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#eb0a0a");
            SolidColorBrush brightRedColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#ff6969");
            SolidColorBrush darkBlueColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#2c4979");
            SolidColorBrush blueColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#428be8");

            // Exact string match: only "Patient" takes this branch, and any other value, including
            // null, gets the staff layout below.
            if (type == "Patient")
            {
                switch (canSyncState)
                {
                    case "OK":
                        {
                            vm.EnableSync = true;
                            vm.LoginSpinnerRow = 6;
                            statusCircle.Fill = green;
                            statusCircle.Stroke = brightGreen;
                            SyncBtn.Width = 179;
                            vm.SyncTitle = PCResources.syncTitle1;
                        }
                        break;
                    // A device not yet tied to the account starts with the sync button disabled,
                    // and only the checkbox handlers below enable it, so the user must tick the
                    // confirmation first.
                    case "NewDevice":
                        {
                            vm.EnableSync = false;
                            vm.LoginSpinnerRow = 5;
                            newDeviceLabel.Visibility = Visibility.Visible;
                            checkBox.Visibility = Visibility.Visible;
                            checkboxLabel.Visibility = Visibility.Visible;
                            statusCircle.Fill = orangeColor;
                            statusCircle.Stroke = brightOrangeColor;
                            textBlock.Text = PCResources.syncConfirmAssociateAccountError;
                            textBlock.Margin = new Thickness(30, 0, 30, 0);
                            SyncBtn.IsEnabled = false;
                            SyncBtn.Margin = new Thickness(0, 11, 0, 0);
                            SyncBtn.Width = 179;
                            vm.SyncTitle = PCResources.syncTitle1;
                        }
                        break;
                    // Both error states set SyncTitle to syncTitle2, which makes
                    // SyncViewModel.SyncDatas re-read the device ID and rebuild this view instead
                    // of uploading.
                    case "Error":
                        {
                            vm.EnableSync = true;
                            vm.LoginSpinnerRow = 6;
                            statusCircle.Fill = redColor;
                            statusCircle.Stroke = brightRedColor;
                            textBlock.Text = PCResources.syncDeviceNotMatchAccountError;
                            SyncBtn.Margin = new Thickness(0, 40, 0, 0);
                            SyncBtn.Width = 128;
                            vm.SyncTitle = PCResources.syncTitle2;
                        }
                        break;
                    case "Error-NoDevice":
                        {
                            vm.EnableSync = true;
                            vm.LoginSpinnerRow = 6;
                            statusCircle.Fill = redColor;
                            statusCircle.Stroke = brightRedColor;
                            textBlock.Text = PCResources.syncNoDeviceConnectedError;
                            SyncBtn.Margin = new Thickness(0, 78, 0, 0);
                            SyncBtn.Width = 128;
                            vm.SyncTitle = PCResources.syncTitle2;
                        }
                        break;
                    // An unknown or null status changes nothing here, leaving the XAML defaults in
                    // place.
                    default: break;
                }
            }
            else
            {
                this.Background = blueColor;
                vm.EnableSync = true;
                vm.LoginSpinnerRow = 6;
                imageTriangle.Visibility = Visibility.Hidden;
                imageTriangleBlue.Visibility = Visibility.Visible;
                header.Fill = darkBlueColor;
                logoutButton.Background = blueColor;
                logoutButton.Foreground = new SolidColorBrush(Colors.White);
                portalButton.Background = blueColor;
                portalButton.Foreground = new SolidColorBrush(Colors.White);
                // For non-patients only the two error strings are told apart; "OK", "NewDevice"
                // and any other value fall to the ready state with syncTitle3.
                if (canSyncState == "Error-NoDevice")
                {
                    statusCircle.Fill = redColor;
                    statusCircle.Stroke = brightRedColor;
                    textBlock.Text = PCResources.syncNoDeviceConnectedError;
                    textBlock.Margin = new Thickness(30, 18, 30, 0);
                    SyncBtn.Margin = new Thickness(0, 78, 0, 0);
                    SyncBtn.Width = 128;
                    vm.SyncTitle = PCResources.syncTitle2;
                }
                else if (canSyncState == "Error")
                {
                    statusCircle.Fill = redColor;
                    statusCircle.Stroke = brightRedColor;
                    textBlock.Text = PCResources.syncPatientNotInYourGroupError;
                    textBlock.Margin = new Thickness(30, 18, 30, 0);
                    SyncBtn.Margin = new Thickness(0, 40, 0, 0);
                    SyncBtn.Width = 128;
                    vm.SyncTitle = PCResources.syncTitle2;
                }
                else
                {
                    statusCircle.Fill = green;
                    statusCircle.Stroke = brightGreen;
                    textBlock.Text = PCResources.syncDeviceReadyToSync;
                    textBlock.Margin = new Thickness(30, 24, 30, 0);
                   
                    SyncBtn.Margin = new Thickness(0, 78, 0, 0);
                    SyncBtn.Width = 128;
                    vm.SyncTitle = PCResources.syncTitle3;
                }
            }

            // When no meter was found, LoginViewModel stores the loginConnectDevice text here, so
            // the label can show that prompt instead of a serial; null or empty keeps the XAML
            // content.
            if (!string.IsNullOrEmpty(deviceNumber))
            {
                // The this. prefix is needed because the local deviceNumber string hides the Label
                // field of the same name.
                this.deviceNumber.Content = deviceNumber;
            }
        }

        /// <summary>
        /// Ticking the new-device confirmation enables the sync button, and unticking disables it
        /// again.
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
