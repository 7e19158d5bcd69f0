/*
 * Backs the account screen. Init loads the signed-in user and their devices through QueryManager,
 * fills the bound fields and the Options list, and ignores repeat calls within 20 seconds. Update
 * and UpgradeToPatient validate the fields, build a RegistrationModel whose shape depends on
 * UserManager's IsPatient flag, send it, and then store the chosen glucose unit in UserManager.
 * Remove asks for confirmation, sends consent evidence with the delete request, clears remembered
 * login values and logs out. IsBusy and CanRegister are lowered while server calls run, and the
 * two message properties drive the Show flags through change hooks.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FENLAZO.Models;
using MileTro.Models;
using FENLAZO.StaticValues;
using MobileShared;
using System.Collections.ObjectModel;
using FENLAZO.Core;
using FENLAZO.I18N;
using Microsoft.Maui.ApplicationModel;

namespace FENLAZO;

public partial class MyAccountViewModel : ObservableObject
{
    /// <summary>
    /// Rebuilt by Init on the main thread. Index 0 is always the primary HCP entry; Index 1, the
    /// meter entry, is added only when the user has at least one device.
    /// </summary>
    public ObservableCollection<OptionModel> Options { get; set; } = new ObservableCollection<OptionModel>();

    [ObservableProperty]
    private string errorMessage = string.Empty;

    [ObservableProperty]
    private string successMessage = string.Empty;

    [ObservableProperty]
    private string firstNameText = string.Empty;

    [ObservableProperty]
    private string lastNameText = string.Empty;

    [ObservableProperty]
    private string emailText = string.Empty;

    [ObservableProperty]
    private string phoneText = string.Empty;

    /// <summary>
    /// The picker index fields below use -1 for no selection, and ValidateForm rejects -1. They
    /// index DiabetesTypeList.DiabetesTypes, Unit.SupportUnits and CountryList.Countrys.
    /// </summary>
    [ObservableProperty]
    private int diabetesTypeIndex = -1;

    [ObservableProperty]
    private int glucoseUnitIndex = -1;

    [ObservableProperty]
    private DateTime dOB;

    [ObservableProperty]
    private string cityText = string.Empty;

    [ObservableProperty]
    private int countryIndex = -1;

    [ObservableProperty]
    private string stateString = string.Empty;

    [ObservableProperty]
    private string zipText = string.Empty;

    [ObservableProperty]
    private string passwordText = string.Empty;

    [ObservableProperty]
    private string confirmPasswordText = string.Empty;

    [ObservableProperty]
    bool isEditPassword;

    [ObservableProperty]
    private bool canRegister = true;

    [ObservableProperty]
    bool isBusy;

    /// <summary>
    /// Both flags are read live from UserManager on every get. Nothing in this class raises change
    /// notifications for them.
    /// </summary>
    public bool IsPatient => UserManager.GetInstance().IsPatient;
    public bool ShowUpgradeToPatient => !UserManager.GetInstance().IsPatient;

    /// <summary>
    /// These are refreshed by the OnErrorMessageChanged and OnSuccessMessageChanged hooks, because
    /// they are computed and not backed by a field.
    /// </summary>
    public bool ShowErrorMsg => !string.IsNullOrEmpty(ErrorMessage);
    public bool ShowSuccessMsg => !string.IsNullOrEmpty(SuccessMessage);

    public bool InUpgradeModel
    {
        get;
        set;
    }

    /// <summary>
    /// Builds a new list on each read. BuildPatientModel indexes it with CountryIndex, which Init
    /// finds in CountryList.Countrys, so the code relies on both lists having the same order.
    /// </summary>
    public List<KeyValueModel> Countrys => CountryList.CountryKVs();
    public List<KeyValueModel> DiabetesTypes => DiabetesTypeList.DiabetesTypesKVs();

    private UserMobileModel? _currentUser;
    /// <summary>
    /// Starting at -1 makes the first Init always pass the 20-second check.
    /// </summary>
    private long lastUpdated = -1; // Unix timestamp for last update (initialized to -1)
    public async void Init()
    {
        // Example: Init at t=1000 stores 1000, a call at 1015 gives 15 and returns at once, and a
        // call at 1020 gives 20 and reloads. The timestamp is stored before the fetch, so even a
        // failed load blocks retries for 20 seconds.
        long currentTimestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (currentTimestamp - lastUpdated < 20)
        {
            // Prevent multiple updates intervals that are less than 20 seconds.
            return;
        }
        lastUpdated = currentTimestamp;

        // Kept false while loading. The finally block restores it even after the early return for
        // a missing user.
        CanRegister = false;
        IsEditPassword = false;

        try
        {
            _currentUser = await QueryManager.GetInstance().GetCurrentUserInfo();
            // A null profile ends the session. The finally block still runs after the logout.
            if (_currentUser == null)
            {
                App.Logout();
                return;
            }
            List<DeviceModel>? devices = await QueryManager.GetInstance().GetUserDeviceInfo();

            // The ObservableCollection must be updated from the main thread
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Options.Clear();

                Options.Add(new OptionModel { Index = 0, Label = AppResources.myAccountEditPrimaryHCPItem, Option = "Edit" });

                // When devices is null or empty, only the HCP entry is shown.
                if (devices != null && devices.Count() > 0)
                {
                    Options.Add(new OptionModel { Index = 1, Label = AppResources.myAccountEditMeterIDItem, Option = "Edit" });
                }
            });

            FirstNameText = _currentUser.FirstName;
            LastNameText = _currentUser.LastName;
            EmailText = _currentUser.Email;
            PhoneText = _currentUser.Phone;
            // Only patients get a diabetes type match. Support members keep the previous index,
            // which is initially -1.
            if (IsPatient)
            {
                // The match ignores case. An unknown or null value gives -1, which leaves the
                // picker empty and fails ValidateForm until the user picks a value.
                DiabetesTypeIndex = Array.FindIndex(DiabetesTypeList.DiabetesTypes, x =>
                       x.Equals(_currentUser.DiabetesType, StringComparison.OrdinalIgnoreCase));
            }
            logger.Info($"Glucose unit of measurement: {_currentUser.GlucoseUnit}");
            GlucoseUnitIndex = Array.FindIndex(Unit.SupportUnits, x =>
                   x.Equals(_currentUser.GlucoseUnit, StringComparison.OrdinalIgnoreCase));

            CountryIndex = Array.FindIndex(CountryList.Countrys, x =>
                   x.Equals(_currentUser.Country, StringComparison.OrdinalIgnoreCase));

            DOB = _currentUser.DOB;

            // Missing values are turned into empty strings so the bound text fields never receive
            // null.
            CityText = _currentUser.City ?? string.Empty;
            StateString = _currentUser.StateString ?? string.Empty;
            ZipText = _currentUser.Zip ?? string.Empty;
            SuccessMessage = string.Empty;
            ErrorMessage = string.Empty;
        }
        catch (Exception e)
        {
            logger.Warn("Load account: " + e.Message);
            ErrorMessage = e.Message ?? AppResources.myAccountUpdataErrorMsg;
            SuccessMessage = string.Empty;
        }
        finally
        {
            CanRegister = true;
        }
    }

    /// <summary>
    /// Requires DiabetesTypeIndex and GlucoseUnitIndex to be 0 or above, which ValidateForm ensures
    /// before every call here. UserName comes from UserManager, while the support model uses the
    /// email text.
    /// </summary>
    RegistrationModel BuildPatientModel()
    {
        var model = new RegistrationModel
        {
            UserName = UserManager.GetInstance().UserName,
            FromMobile = true,
            CreateCMSUser = true,
            CreateCEFUser = true,
            DNNRoles = true,
            Contact = new ContactModel
            {
                Email1 = EmailText,
                FirstName = FirstNameText,
                LastName = LastNameText,
                Phone1 = PhoneText,
                DateOfBirth = DOB,
                Address = new AddressModel
                {
                    PostalCode = ZipText,
                    RegionCustom = StateString,
                    CountryCustom = CountryIndex < 0 ? null : Countrys[CountryIndex].Key,
                    City = CityText,
                }
            },
            StatusID = (int)ContactStatus.Active,
            TypeName = "Patient"
        };
        // A direct array lookup, so an index of -1 would throw. The earlier validation prevents
        // that.
        string DiabetesType = DiabetesTypeList.DiabetesTypes[DiabetesTypeIndex];

        model.Attributes = new List<AttributeModel>
        {
            new AttributeModel { Name = "diabetes_type", Value = DiabetesType },
            new AttributeModel { Name = Unit.AttributeName, Value = Unit.SupportUnits[GlucoseUnitIndex] }
        };

        // A password is attached only in password-edit mode with non-empty text. Otherwise the
        // model carries no password.
        if (IsEditPassword && !string.IsNullOrEmpty(PasswordText))
        {
            model.Password = PasswordText;
        }
        return model;
    }

    /// <summary>
    /// The support-team shape sends only the name and email, and uses the email as the user name.
    /// </summary>
    RegistrationModel BuildSupportModel()
    {
        var model = new RegistrationModel
        {
            UserName = EmailText,
            FromMobile = true,
            CreateCMSUser = true,
            CreateCEFUser = true,
            DNNRoles = true,
            Contact = new ContactModel
            {
                Email1 = EmailText,
                FirstName = FirstNameText,
                LastName = LastNameText,
            },
            StatusID = (int)ContactStatus.Active,
            TypeName = "Support Team",
        };

        if (IsEditPassword && !string.IsNullOrEmpty(PasswordText))
        {
            model.Password = PasswordText;
        }
        return model;
    }

    [RelayCommand]
    private async Task Update()
    {
        IsBusy = true;
        CanRegister = false;
        try
        {
            // The validator is chosen by role: patients need the full address and picker set,
            // while support members need only their name and email.
            if ((IsPatient && !ValidateForm()) || (!IsPatient && !ValidateSupportTeamForm()))
            {
                SuccessMessage = string.Empty;
                ErrorMessage = AppResources.myAccountRequiredFieldsErrorMsg;
                return;
            }

            // The same role flag picks the model shape, so this matches the validator applied
            // above.
            RegistrationModel upgradeModel = IsPatient ? BuildPatientModel() : BuildSupportModel();

            try
            {
                await QueryManager.GetInstance().UpdateUser(upgradeModel);
                // Update the UI from the main thread
                MainThread.BeginInvokeOnMainThread(() =>
                {

                    // The unit is stored in UserManager only after the server accepted the update.
                    var unit = GlucoseUnitIndex < 0 ? UserManager.GetInstance().Unit : Unit.SupportUnits[GlucoseUnitIndex];
                    UserManager.GetInstance().Unit = unit;

                    IsEditPassword = false;
                    ErrorMessage = string.Empty;
                    SuccessMessage  = AppResources.myAccountUpdataSuccessMsg;
                });
            }
            catch (Exception e)
            {
                SuccessMessage = string.Empty;
                // The exception message is shown when there is one; otherwise the generic update
                // error text is shown.
                ErrorMessage = e.Message ?? AppResources.myAccountUpdataErrorMsg;
            }
        }
        finally
        {
            IsBusy = false;
            CanRegister = true;
        }
    }

    [RelayCommand]
    public void HCP()
    {
        // Navigation must run on the main thread
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            // Each tap pushes a new page instance.
            await Shell.Current.Navigation.PushAsync(new MyPrimaryHCPPage());
        }); 
    }

    [RelayCommand]
    public void EditPassword()
    {
        IsEditPassword = true;
    }

    [RelayCommand]
    public async Task Meter()
    {
        // Devices are fetched again here instead of reusing Init's result. UserManager.DeviceID is
        // set to the first device's CustomKey, or to empty when there is none, before the page
        // opens.
        var devices = await QueryManager.GetInstance().GetUserDeviceInfo();

        UserManager.GetInstance().DeviceID = devices?.FirstOrDefault()?.CustomKey ?? String.Empty;

        // Navigation must run on the main thread
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await Shell.Current.Navigation.PushAsync(new MyDeviceIDPage());
        });
    }

    /// <summary>
    /// The order is: validate with the patient rules, ask the server to upgrade, set IsPatient,
    /// send the patient profile, then show the patient's shell (as after a login).
    /// </summary>
    [RelayCommand]
    async Task UpgradeToPatient()
    {
        CanRegister = false;
        IsBusy = true;

        if (!ValidateForm())
        {
            CanRegister = true;
            IsBusy = false;
            ErrorMessage = AppResources.myAccountRequiredFieldsErrorMsg;
            SuccessMessage = string.Empty;
            return;
        }

        var response = await QueryManager.GetInstance().UpgradeToPatient();
        // A null response restores the flags and returns without setting any message.
        if (response == null)
        {
            CanRegister = true;
            IsBusy = false;
            return;
        }
        // This must come before the next line so that IsPatient selects BuildPatientModel.
        UserManager.GetInstance().IsPatient = true;
        RegistrationModel upgradeModel = IsPatient ? BuildPatientModel() : BuildSupportModel();

        try
        {
            await QueryManager.GetInstance().UpdateUser(upgradeModel);
            // Update the UI from the main thread
            MainThread.BeginInvokeOnMainThread(() =>
            {

                var unit = Unit.SupportUnits[GlucoseUnitIndex];
                UserManager.GetInstance().Unit = unit;

                App.ShowAppShell();
            });
        }
        catch (Exception e)
        {
            CanRegister = true;
            ErrorMessage = e.Message ?? AppResources.myAccountUpdataErrorMsg;
            SuccessMessage = string.Empty;
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    async Task Remove()
    {
        // Returns the text of the pressed button, or null when the sheet is dismissed, and both of
        // those cases abort.
        var action = await UIService.MainPage.DisplayActionSheet(
            AppResources.myAccountRemoveHelpText, 
            AppResources.cancelButton, 
            AppResources.removeAction);

        if (string.IsNullOrEmpty(action) || action == AppResources.cancelButton)
        {
            return;
        }

        try
        {
            IsBusy = true;
            CanRegister = false;

            // Records the exact warning text and button label that the user saw, serialized as
            // JSON consent evidence.
            var consent = new DeleteUserModel
            {
                ConsentEvidence = new ConsentEvidenceModel
                {
                    EvidenceType = "ClickButton",
                    EvidenceDetail = MobileShared.JSonSerializer.SerializeObject(new
                    {
                        operation = "clickRemoveAction",
                        warningMessage = AppResources.myAccountRemoveHelpText,
                        selectedButton = AppResources.removeAction
                    })
                }
            };

            await QueryManager.GetInstance().DeleteUser(consent);

            // The success alert is awaited, so the saved login values are cleared only after the
            // user dismisses it.
            await UIService.MainPage.DisplayAlert(AppResources.msgLevelInfo, AppResources.myAccountRemoveSuccess, AppResources.okButton);

            // Forget username and password
            Preferences.Set("rember.switch", false);
            Preferences.Set("rember.username", string.Empty);
            Preferences.Set("rember.password", string.Empty);

            App.Logout();
        }
        catch (Exception ex)
        {
            // A failure is shown in an alert, and the user stays signed in because the logout is
            // skipped.
            await UIService.MainPage.DisplayAlert(AppResources.msgLevelError, ex.Message, AppResources.okButton);
        }
        finally
        {
            IsBusy = false;
            CanRegister = true;
        }

    }

    /// <summary>
    /// Example: with IsEditPassword false, the password fields are ignored. With it true, the
    /// password must be non-empty and the confirmation must match it exactly.
    /// </summary>
    bool ValidateSupportTeamForm()
    {
        return !string.IsNullOrEmpty(FirstNameText)
               && !string.IsNullOrEmpty(LastNameText)
               && !string.IsNullOrEmpty(EmailText)
               && (!IsEditPassword || (!string.IsNullOrEmpty(PasswordText)
               && ConfirmPasswordText == PasswordText));
    }

    /// <summary>
    /// Checks the patient and upgrade fields: all the text fields, all three picker indexes and the
    /// same password rule as the support form.
    /// </summary>
    bool ValidateForm()
    {
        return !string.IsNullOrEmpty(FirstNameText)
               && !string.IsNullOrEmpty(LastNameText)
               && !string.IsNullOrEmpty(EmailText)
               && !string.IsNullOrEmpty(PhoneText)
               && !string.IsNullOrEmpty(StateString)
               && CountryIndex != -1
               && GlucoseUnitIndex != -1
               && DiabetesTypeIndex != -1
               && !string.IsNullOrEmpty(CityText)
               && !string.IsNullOrEmpty(ZipText)
               && (!IsEditPassword || (!string.IsNullOrEmpty(PasswordText)
               && ConfirmPasswordText == PasswordText));
    }

    /// <summary>
    /// Called from the generated ErrorMessage setter, so ShowErrorMsg stays in step with the
    /// message.
    /// </summary>
    partial void OnErrorMessageChanged(string value)
    {
        OnPropertyChanged(nameof(ShowErrorMsg));
    }

    partial void OnSuccessMessageChanged(string value)
    {
        OnPropertyChanged(nameof(ShowSuccessMsg));
    }

    private static readonly ILogger logger = ILogger.Create(nameof(MyAccountViewModel));    
}
