/*
 * Shows the terms in a popup sized to the screen, hands the terms, completion source and a close
 * action to the view model, and loads its TermsUrl into the web view.
 */
namespace FENLAZO;

/// <summary>
/// PrivacyPopup の Code Behind。
/// </summary>
public partial class PrivacyPopup : CommunityToolkit.Maui.Views.Popup
{
    readonly PrivacyPopupViewModel viewModel;

    /// <summary>
    /// 利用規約 Popup を生成する。
    /// </summary>
    /// <param name="terms">表示するHTML。</param>
    /// <param name="callback">ポップアップ完了時のコールバック。</param>
    public PrivacyPopup(string terms, TaskCompletionSource callback)
    {
        this.InitializeComponent();

        // The view model can close the popup through this action; the returned task is not
        // awaited.
        BindingContext = viewModel = new PrivacyPopupViewModel(terms, callback, () =>
        {
            CloseAsync();
        });

        viewModel.AcceptButton = acceptButton;

        // デバイスのサイズを取得する
        var width = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Width / Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Density;
        // Pixels divided by density give device-independent units.
        var height = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Height / Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Density;

        // Example: 1080 px at density 3 gives 360 units, so 288 is requested; the maximums cap
        // large screens.
        WidthRequest = width * 0.8;
        HeightRequest = height * 0.6;
        MaximumWidthRequest = 680;
        MaximumHeightRequest = 720;

        HtmlWebView.Source = new Microsoft.Maui.Controls.UrlWebViewSource() { Url = viewModel.TermsUrl };
    }

    /// <summary>
    /// 利用規約の表示が完了した時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnTermsLoaded(object sender, EventArgs e)
    {
        // Clears the loading state once the web view has finished loading the page.
        viewModel.IsLoading = false;
    }
}
