/*
 * Backs the re-consent popup: shows the new terms or privacy policy and, on accept, posts the
 * consent with its evidence to /User/ReConsentTerms. Reject, or a failed post, fails the waiting
 * task, and PrivacyPolicy then logs the user out.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FENLAZO.I18N;
using MileTro.Models;
using MobileShared;

namespace FENLAZO;

public partial class PrivacyPopupViewModel : ObservableObject
{
    private static readonly ILogger logger = ILogger.Create(nameof(PrivacyPopupViewModel));

    readonly string terms;
    readonly TaskCompletionSource callback;
    readonly Action close;

    /// <summary>Set by the popup: the button whose text is kept as evidence.</summary>
    public Button AcceptButton { get; set; }

    public string TermsUrl { get; }

    public string Title { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsReady))]
    private bool isLoading = true;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsReady))]
    private bool isBusy;

    public bool IsReady => !IsLoading && !IsBusy;

    public PrivacyPopupViewModel(string terms, TaskCompletionSource callback, Action close)
    {
        this.terms = terms;
        this.callback = callback;
        this.close = close;
        TermsUrl = $"{QueryManager.BaseUrl}/{LocalizationHelper.CurrentLanguage}/{terms}";
        Title = terms.Equals("privacy", StringComparison.OrdinalIgnoreCase) ? AppResources.privacyPolicyPageTitle : AppResources.teamsPageTitle;
    }

    [RelayCommand]
    async Task Accept()
    {
        IsBusy = true;
        try
        {
            await QueryManager.GetInstance().ReConsent(new ReConsentModel
            {
                Terms = terms,
                ConsentEvidence = new ConsentEvidenceModel
                {
                    EvidenceType = "ClickButton",
                    EvidenceDetail = JSonSerializer.SerializeObject(new { operation = "reConsent", terms, selectedButton = AcceptButton?.Text ?? AppResources.acceptButton })
                }
            });
            close();
            callback.TrySetResult();
        }
        catch (Exception e)
        {
            logger.Warn("ReConsent failed: " + e.Message);
            close();
            callback.TrySetException(e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    void Reject()
    {
        close();
        callback.TrySetException(new OperationCanceledException("Rejected " + terms));
    }
}
