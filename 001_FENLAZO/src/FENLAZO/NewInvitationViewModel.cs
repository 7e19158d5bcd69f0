/*
 * Backs the new invitation page: invites someone by e-mail to the patient's support team
 * (/AccountUser/SendInvitation) as one of the three invitation types.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FENLAZO.I18N;
using MobileShared;

namespace FENLAZO;

public partial class NewInvitationViewModel : ObservableObject
{
    /// <summary>The user types of the picker's items sharingInvitationType1..3.</summary>
    static readonly string[] UserTypes = { "Support Team", "Healthcare Provider", "Patient" };

    [ObservableProperty] private string firstName = string.Empty;
    [ObservableProperty] private string lastName = string.Empty;
    [ObservableProperty] private string email = string.Empty;
    /// <summary>
    /// -1 means no type is chosen. Indexes 0 to 2 pick from UserTypes; for example, 1 sends
    /// "Healthcare Provider".
    /// </summary>
    [ObservableProperty] private int userTypeIndex = -1;
    [ObservableProperty] private bool isBusy;

    [RelayCommand]
    async Task SendInvite()
    {
        // Every text field must have non-blank text and a type must be chosen; otherwise an alert
        // is shown and no request is sent.
        if (string.IsNullOrWhiteSpace(FirstName) || string.IsNullOrWhiteSpace(LastName) || string.IsNullOrWhiteSpace(Email) || UserTypeIndex < 0)
        {
            _ = UIService.MainPage.DisplayAlert(AppResources.msgLevelError, AppResources.fieldsRequiredErrorMsg, AppResources.okButton);
            return;
        }
        IsBusy = true;
        try
        {
            // All three text fields are sent trimmed.
            await QueryManager.GetInstance().SendInvitation(new SendInvitationModel
            {
                ContactEmail = Email.Trim(),
                ContactFirstName = FirstName.Trim(),
                ContactLastName = LastName.Trim(),
                TypeName = UserTypes[UserTypeIndex],
            });
            _ = UIService.MainPage.DisplayAlert(AppResources.msgLevelSuccess, AppResources.sharingInviteTitle, AppResources.okButton);
            // After success, the page is closed. Any exception from SendInvitation is shown with
            // its own message instead, and the page stays open with the fields kept.
            await Cancel();
        }
        catch (Exception e)
        {
            _ = UIService.MainPage.DisplayAlert(AppResources.msgLevelError, e.Message, AppResources.okButton);
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    async Task Cancel()
    {
        // The page is popped only when there is a page beneath it. If Shell.Current is null, the
        // lifted comparison is false and nothing happens.
        if (Shell.Current?.Navigation.NavigationStack.Count > 1)
        {
            await Shell.Current.Navigation.PopAsync();
        }
    }
}
