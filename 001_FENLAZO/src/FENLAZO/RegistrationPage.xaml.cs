/*
 * Builds the registration page, gives its view model a callback that records consent evidence, and
 * opens the terms or privacy page when a link is tapped. The callback returns the state of the
 * chosen checkbox and its label text as JSON. Taps push a web view page for the current language,
 * but only when the main window's page is a NavigationPage.
 */
using MileTro.Models;
using FENLAZO.Core;
using FENLAZO.I18N;
using FENLAZO.Models;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using MobileShared;

namespace FENLAZO;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RegistrationPage : ContentPage
{
    private readonly RegistrationViewModel viewModel;

    public RegistrationPage()
    {
        InitializeComponent();
        BindingContext = viewModel = new RegistrationViewModel();
        // The view model passes "terms" or another key; any key other than "terms"
        // (case-insensitive) selects the privacy label and checkbox.
        viewModel.ConsentEvidenceAction = GetConsentEvidenceModel;
    }

    private ConsentEvidenceModel GetConsentEvidenceModel(string terms)
    {
        var isTerms = terms.Equals("terms", StringComparison.OrdinalIgnoreCase);
        var agree = isTerms ? agreeTerms : agreePrivacy;
        var agreeCheckbox = isTerms ? agreeTermsAndConditions : agreePrivacyPolicy;
        var detail = isTerms? nameof(agreeTermsAndConditions): nameof(agreePrivacyPolicy);
        // Joins the label's span texts into what the user read; a label without formatted text
        // gives an empty string.
        var agreeText = string.Concat(agree.FormattedText?.Spans.Select(s => s.Text) ?? []);
        return new ConsentEvidenceModel()
        {
            EvidenceType = "ClickCheckbox",
            EvidenceDetail = JSonSerializer.SerializeObject(new
            {
                agreeText,
                isAgreed = agreeCheckbox.IsChecked,
                detail
            })
        };
    }

    private async void OnTermsAndConditionsTapped(object sender, TappedEventArgs e)
    {
        await OpenTerms("terms", AppResources.teamsPageTitle);
    }

    private async void OnPrivacyPolicyTapped(object sender, TappedEventArgs e)
    {
        await OpenTerms("privacy", AppResources.privacyPolicyPageTitle);
    }

    async static Task OpenTerms(string terms, string title)
    {
        // Without a navigation stack to push onto, the tap does nothing.
        if (UIService.MainWindow.Page is not NavigationPage navigationPage) return;

        // For example, current language "en" and key "privacy" give the path "en/privacy".
        var webviewPage = new WebviewPage($"{LocalizationHelper.CurrentLanguage}/{terms}", title);
        await navigationPage.PushAsync(webviewPage);
    }
}
