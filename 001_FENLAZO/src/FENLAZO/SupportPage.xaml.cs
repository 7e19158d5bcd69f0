/*
 * Shows a support page that lists localized questions with their answers and lets the user tap a
 * contact label to open an email addressed to the label's text.
 */
namespace FENLAZO;

using System.Collections.ObjectModel;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SupportPage : ContentPage
{
    /// <summary>
    /// Holds eight question/answer pairs read from localized resources, built once when the page is
    /// created.
    /// </summary>
    public ObservableCollection<QAModel> Questions { get; private set; } = new ObservableCollection<QAModel>(new List<QAModel>
    {
            new(I18N.AppResources.supportQ1, I18N.AppResources.supportA1),
            new(I18N.AppResources.supportQ2, I18N.AppResources.supportA2),
            new(I18N.AppResources.supportQ3, I18N.AppResources.supportA3),
            new(I18N.AppResources.supportQ4, I18N.AppResources.supportA4),
            new(I18N.AppResources.supportQ5, I18N.AppResources.supportA5),
            new(I18N.AppResources.supportQ6, I18N.AppResources.supportA6),
            new(I18N.AppResources.supportQ7, I18N.AppResources.supportA7),
            new(I18N.AppResources.supportQ8, I18N.AppResources.supportA8),
    });

    public SupportPage()
    {
        InitializeComponent();
        // XAML bindings resolve against this page, so they can reach Questions.
        BindingContext = this;

        // ContactUs exists only after InitializeComponent, so this must follow it.
        ContactUs.GestureRecognizers.Add(new TapGestureRecognizer
        {
            Command = new Command(() =>
            {
                // The returned task is discarded, so any launch failure goes unobserved.
                _ = Launcher.OpenAsync("mailto:" + ContactUs.Text);
            })
        });
    }
}
