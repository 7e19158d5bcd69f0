/*
 * Backs the registration page: sends the e-mail verification code (/User/VerificationCode),
 * creates the patient (/User/Create) with the consent evidence of the two agreements, then signs
 * the new user in.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FENLAZO.Core;
using FENLAZO.I18N;
using FENLAZO.Models;
using FENLAZO.StaticValues;
using MileTro.Models;
using MobileShared;

namespace FENLAZO;

public partial class RegistrationViewModel : ObservableObject
{
    private static readonly ILogger logger = ILogger.Create(nameof(RegistrationViewModel));

    [ObservableProperty] private string firstNameText = string.Empty;
    [ObservableProperty] private string lastNameText = string.Empty;
    [ObservableProperty] private string emailText = string.Empty;
    [ObservableProperty] private string verificationCodeText = string.Empty;
    /// <summary>
    /// After a code is sent, the button text gains a check mark so the user sees the send
    /// succeeded.
    /// </summary>
    [ObservableProperty] private string sendCodeText = AppResources.sendCodeButton;
    [ObservableProperty] private string phoneText = string.Empty;
    /// <summary>
    /// The three -1 indexes mean nothing is chosen; ValidateForm rejects any of them that is
    /// negative.
    /// </summary>
    [ObservableProperty] private int diabetesTypeIndex = -1;
    [ObservableProperty] private int glucoseUnitIndex = -1;
    [ObservableProperty] private DateTime dOB = DateTime.Today;
    [ObservableProperty] private int countryIndex = -1;
    [ObservableProperty] private string cityText = string.Empty;
    [ObservableProperty] private string stateString = string.Empty;
    [ObservableProperty] private string zipText = string.Empty;
    [ObservableProperty] private string passwordText = string.Empty;
    [ObservableProperty] private string confirmPasswordText = string.Empty;
    [ObservableProperty] private bool agreeTermsAndConditions;
    [ObservableProperty] private bool agreePrivacyPolicy;
    /// <summary>
    /// NotifyPropertyChangedFor refreshes ShowErrorMsg and ShowSuccessMsg whenever their message
    /// changes.
    /// </summary>
    [ObservableProperty][NotifyPropertyChangedFor(nameof(ShowErrorMsg))] private string errorMessage = string.Empty;
    [ObservableProperty][NotifyPropertyChangedFor(nameof(ShowSuccessMsg))] private string successMessage = string.Empty;
    [ObservableProperty] private bool isBusy;
    [ObservableProperty] private bool canRegister = true;

    public bool ShowErrorMsg => !string.IsNullOrEmpty(ErrorMessage);
    public bool ShowSuccessMsg => !string.IsNullOrEmpty(SuccessMessage);

    /// <summary>
    /// CountryIndex and DiabetesTypeIndex are positions in these lists.
    /// </summary>
    public List<KeyValueModel> Countrys { get; } = CountryList.CountryKVs();
    public List<KeyValueModel> DiabetesTypes { get; } = DiabetesTypeList.DiabetesTypesKVs();

    /// <summary>Set by the page: the evidence of the "terms" or "privacy" agreement the user saw.</summary>
    public Func<string, ConsentEvidenceModel> ConsentEvidenceAction { get; set; }

    [RelayCommand]
    async Task SendVerificationCode()
    {
        if (string.IsNullOrWhiteSpace(EmailText))
        {
            ErrorMessage = AppResources.fieldsRequiredErrorMsg;
            return;
        }
        try
        {
            await QueryManager.GetInstance().SendVerificationCode(EmailText.Trim());
            ErrorMessage = string.Empty;
            SendCodeText = AppResources.sendCodeButton + " ✓";
        }
        catch (Exception e)
        {
            logger.Warn("Verification code: " + e.Message);
            // A ResponseException shows the server's message as it is; any other error shows a
            // generic text.
            ErrorMessage = e is ResponseException ? e.Message : AppResources.cantSendVerifCodeMsg;
        }
    }

    /// <summary>
    /// The checks run in order and stop at the first failure, leaving only that message.
    /// ConfirmPasswordText is not in the required list but must equal PasswordText.
    /// </summary>
    bool ValidateForm()
    {
        if (new[] { FirstNameText, LastNameText, EmailText, VerificationCodeText, PhoneText, CityText, StateString, ZipText, PasswordText }.Any(string.IsNullOrWhiteSpace)
            || DiabetesTypeIndex < 0 || GlucoseUnitIndex < 0 || CountryIndex < 0)
        {
            ErrorMessage = AppResources.fieldsRequiredErrorMsg;
            return false;
        }
        if (PasswordText != ConfirmPasswordText)
        {
            ErrorMessage = AppResources.registerConfirmPasswordTipMsg;
            return false;
        }
        if (!AgreeTermsAndConditions || !AgreePrivacyPolicy)
        {
            ErrorMessage = AppResources.registerNotRequired2TipMsg;
            return false;
        }
        return true;
    }

    /// <summary>
    /// This must run only after ValidateForm, which guarantees the three indexes are not negative
    /// before they are used.
    /// </summary>
    RegistrationModel BuildModel()
    {
        // The trimmed e-mail serves as both the user name and Email1. Names and password are sent
        // untrimmed.
        return new RegistrationModel
        {
            UserName = EmailText.Trim(),
            VerificationCode = VerificationCodeText.Trim(),
            Password = PasswordText,
            FromMobile = true,
            CreateCMSUser = true,
            CreateCEFUser = true,
            DNNRoles = true,
            Contact = new ContactModel
            {
                Email1 = EmailText.Trim(),
                FirstName = FirstNameText,
                LastName = LastNameText,
                Phone1 = PhoneText,
                DateOfBirth = DOB,
                Address = new AddressModel
                {
                    PostalCode = ZipText,
                    RegionCustom = StateString,
                    CountryCustom = Countrys[CountryIndex].Key,
                    City = CityText,
                }
            },
            StatusID = (int)ContactStatus.Active,
            TypeName = "Patient",
            Attributes = new List<AttributeModel>
            {
                new AttributeModel { Name = "diabetes_type", Value = DiabetesTypeList.DiabetesTypes[DiabetesTypeIndex] },
                new AttributeModel { Name = Unit.AttributeName, Value = Unit.SupportUnits[GlucoseUnitIndex] }
            },
            TermsEvidence = ConsentEvidenceAction?.Invoke("terms"),
            PrivacyEvidence = ConsentEvidenceAction?.Invoke("privacy"),
        };
    }

    [RelayCommand]
    async Task Register()
    {
        // Clears a success text left over from an earlier attempt before validating.
        SuccessMessage = string.Empty;
        if (!ValidateForm())
        {
            return;
        }
        IsBusy = true;
        // CanRegister stays false for the whole request, so the bound button cannot start a second
        // registration.
        CanRegister = false;
        try
        {
            var user = await QueryManager.GetInstance().RegisterUser(BuildModel());
            // A null user means the server did not create the account; the early return still runs
            // finally.
            if (user == null)
            {
                ErrorMessage = AppResources.registerFailTipMsg;
                return;
            }
            ErrorMessage = string.Empty;
            SuccessMessage = AppResources.registerRegistering;
            // SignInAsync returns null on success and an error text otherwise; the account already
            // exists even if sign-in fails.
            string error = await LoginViewModel.SignInAsync(EmailText.Trim(), PasswordText);
            if (error != null)
            {
                SuccessMessage = string.Empty;
                ErrorMessage = AppResources.registerLoggingFailTipMsg;
                return;
            }
            // The chosen unit is stored before the shell is shown.
            UserManager.GetInstance().Unit = Unit.SupportUnits[GlucoseUnitIndex];
            App.ShowAppShell();
        }
        catch (Exception e)
        {
            logger.Warn("Register: " + e.Message);
            ErrorMessage = e is ResponseException ? e.Message : AppResources.registerExceptionTipMsg;
        }
        finally
        {
            // Runs on every path, including the early returns, so the form is always usable again
            // afterwards.
            IsBusy = false;
            CanRegister = true;
        }
    }
}
