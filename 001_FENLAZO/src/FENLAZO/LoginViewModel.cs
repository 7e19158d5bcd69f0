/*
 * Backs the login page: posts the user name and password to /LoginUser, then reads the user's
 * profile (/CurrentUser/Mobile) into UserManager and shows AppShell. "Remember me" keeps the user
 * name and password in Preferences (rember.switch/username/password).
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FENLAZO.I18N;
using MobileShared;

namespace FENLAZO;

public partial class LoginViewModel : ObservableObject
{
    private static readonly ILogger logger = ILogger.Create(nameof(LoginViewModel));

    /// <summary>
    /// Each change raises CanSignIn too, so the sign-in button is re-evaluated as the user types.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSignIn))]
    private string loginText = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSignIn))]
    private string passwordText = string.Empty;

    /// <summary>True while the password is hidden.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PasswordVisibilityImage))]
    private bool passwordModel = true;

    [ObservableProperty]
    private bool remberME;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasErrorMsg))]
    private string errorMsg = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSignIn))]
    private bool isBusy;

    public bool HasErrorMsg => !string.IsNullOrEmpty(ErrorMsg);

    /// <summary>
    /// The login must contain more than whitespace, while a password of spaces is allowed. Example:
    /// LoginText " " gives false, and PasswordText " " with a real login gives true.
    /// </summary>
    public bool CanSignIn => !IsBusy && !string.IsNullOrWhiteSpace(LoginText) && !string.IsNullOrEmpty(PasswordText);

    public string PasswordVisibilityImage => PasswordModel ? "ic_eye.png" : "ic_eye_off.png";

    public LoginViewModel()
    {
        // Name and password are restored only when the remember flag was saved as true.
        RemberME = Preferences.Default.Get("rember.switch", false);
        if (RemberME)
        {
            LoginText = Preferences.Default.Get("rember.username", string.Empty);
            PasswordText = Preferences.Default.Get("rember.password", string.Empty);
        }
    }

    [RelayCommand]
    void TogglePasswordVisibility()
    {
        PasswordModel = !PasswordModel;
    }

    [RelayCommand]
    void ToggleRemberME()
    {
        RemberME = !RemberME;
    }

    [RelayCommand]
    async Task Login()
    {
        // Busy turns CanSignIn off during the call and is cleared in finally, even when sign-in
        // throws.
        IsBusy = true;
        ErrorMsg = string.Empty;
        try
        {
            // The user name is trimmed and the password is sent as typed.
            string error = await SignInAsync(LoginText.Trim(), PasswordText);
            if (error != null)
            {
                // A failed sign-in returns here, before anything is written to Preferences.
                ErrorMsg = error;
                return;
            }
            // Saved only after a successful sign-in; with remember off, the stored name and
            // password are overwritten with empty strings.
            Preferences.Default.Set("rember.switch", RemberME);
            Preferences.Default.Set("rember.username", RemberME ? LoginText.Trim() : string.Empty);
            Preferences.Default.Set("rember.password", RemberME ? PasswordText : string.Empty);
            App.ShowAppShell();
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Signs in and reads the user's profile into UserManager; returns the error text, or null.
    /// </summary>
    public static async Task<string> SignInAsync(string userName, string password)
    {
        try
        {
            var query = QueryManager.GetInstance();
            var response = await query.LoginUser(new LoginUserModel { UserName = userName, Password = password });
            // A null answer and a refused login give the same message; the server's text is only
            // logged.
            if (response == null || !response.IsLoggedIn)
            {
                logger.Info("Login failed: " + response?.Message);
                return AppResources.loginPasswordMatchErrorMsg;
            }
            var user = UserManager.GetInstance();
            user.UserName = userName;
            // Only the exact type "Patient" marks a patient.
            user.IsPatient = response.UserType == "Patient";
            user.UserModel = await query.GetCurrentUserInfo();
            // The unit already held is kept unless the profile gives a non-empty glucose unit.
            if (!string.IsNullOrEmpty(user.UserModel?.GlucoseUnit))
            {
                user.Unit = user.UserModel.GlucoseUnit;
            }
            // Set last, so an exception while reading the profile leaves this line unreached.
            user.IsLoggedIn = true;
            logger.Info($"Logged in as {response.UserType}");
            return null;
        }
        catch (Exception e)
        {
            logger.Warn("Login error: " + e.Message);
            // Server errors (ResponseException) show their own message; any other exception shows
            // the general tip text.
            return e is ResponseException ? e.Message : AppResources.registerExceptionTipMsg;
        }
    }

    [RelayCommand]
    async Task ForgotPassword()
    {
        // Pushes only while the main page is a NavigationPage, as on the login screen; otherwise
        // nothing happens.
        if (UIService.MainPage is NavigationPage navigationPage)
        {
            await navigationPage.PushAsync(new WebviewPage($"{LocalizationHelper.CurrentLanguage}/forgot-password", AppResources.loginForgotMyPassword));
        }
    }

    [RelayCommand]
    async Task Registration()
    {
        if (UIService.MainPage is NavigationPage navigationPage)
        {
            await navigationPage.PushAsync(new RegistrationPage());
        }
    }
}
