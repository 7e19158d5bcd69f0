/*
 * Shows the signed-in user's account screen and routes its actions. The constructor shows either
 * the upgrade button or the save area, depending on the user's patient type. The upgrade handler
 * awaits the view model's UpdateAsync and shows a status message based on the result. Menu
 * selections either open web pages in the system browser, navigate through Shell, or sign the user
 * out.
 */
using System;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Input;
using FENLAZO.Models;
using FENLAZO.I18N.Helpers;
using FENLAZO.I18N;
namespace FENLAZO;


public partial class MyAccountPage : ContentPage
{

    public MyAccountPage()
    {
        InitializeComponent();
        // Only the exact string "SubUser" shows the upgrade button. Any other value hides it and
        // shows the save area instead.
        if (App.User.PatientType == "SubUser")
        {
            ShowUpgradeButton.IsVisible = true;
            SaveButtonArea.IsVisible = false;
        }
        else
        {
            ShowUpgradeButton.IsVisible = false;
            SaveButtonArea.IsVisible = true;
        }
    }
    
    async void ShowUpgradeButton_Clicked(object sender, System.EventArgs e)
    {
        // The button stays disabled while the update is awaited, so repeated taps cannot start
        // overlapping updates.
        UpgradeButton.IsEnabled = false;
        ErrorMesaage errorMesaage = null;
        ErrorMsg.IsVisible = false;
        SuccessMsg.IsVisible = false;
        // The cast assumes the BindingContext was set to a MyAccountViewModel before the button
        // can be clicked.
        errorMesaage = await ((MyAccountViewModel)this.BindingContext).UpdateAsync();
        UpgradeButton.IsEnabled = true;
         
        // Any result code other than "1" shows the success message. With "1", both messages stay
        // hidden.
        if (errorMesaage["code"] != "1")
        {
            SuccessMsg.IsVisible = true;
        }
    }

   
    async void Handle_ItemSelected(object sender, Microsoft.Maui.Controls.SelectedItemChangedEventArgs e)
    {
        if (e.SelectedItem == null)
        {
            return;
        }

        OptionModel optionModel = (OptionModel)e.SelectedItem;
        if (optionModel != null)
        {
            // Options are matched by exact, case-sensitive English text, so an unmatched value
            // does nothing.
            if (optionModel.Value == "User guide")
            {
                Uri uri = new Uri("https://www.glucoseapp.example/wp-content/uploads/2024/11/User_Guide_English.pdf");
                await Launcher.Default.OpenAsync(uri);
            }
            else if (optionModel.Value == "Frequent Asked Question")
            {
                Uri uri = new Uri("https://www.glucoseapp.example/faq/");
                await Launcher.Default.OpenAsync(uri);
            }
            else if (optionModel.Value == "Share my data to doctor")
            {
                await GoTo("ShareDataToDoctorPage");
            }
            else if (optionModel.Value == "Connect Devices")
            {
                // A "//" route jumps to an absolute route, whereas the single "/" route below
                // pushes the subscription page with MyAccountPage as an extra segment.
                await Shell.Current.GoToAsync($"//{nameof(ConnectDevicesPage)}");
            }
            else if (optionModel.Value == "Subscription")
            {
                await Shell.Current.GoToAsync("/" + nameof(SubscriptionPage) + "/" + nameof(MyAccountPage));
            }
            else if (optionModel.Value == "Message")
            {
                await Shell.Current.GoToAsync($"//{nameof(MessageCenterListPage)}");
            }
            else if (optionModel.Value == "Privacy Policy")
            {
                Uri uri = new Uri("https://www.glucoseapp.example/privacy_policy/");
                await Launcher.Default.OpenAsync(uri);
            }
            else if (optionModel.Value == "Log out")
            {
                // The user and the stored email and password are cleared before navigating to the
                // login page.
                App.User = null;
                App.Setting.UserEmail = "";
                App.Setting.UserPassword = "";
                await Shell.Current.GoToAsync($"//{nameof(LoginPage)}");
            }
        }
    }

  
    async void GlucoseChartButton_Clicked(object sender, System.EventArgs e)
    {
        await Shell.Current.GoToAsync(nameof(GlucoseChartPage));
    }
}
