/*
 * Page that creates its view model, sets it as the binding context, then initializes it with the
 * given device id.
 */
using FENLAZO.I18N;

namespace FENLAZO;

public partial class NewSyncPage : ContentPage
{
    readonly NewSyncPageViewModel ViewModel;

    public NewSyncPage(Guid deviceId)
    {
        InitializeComponent();
        BindingContext = ViewModel = new NewSyncPageViewModel();
        ViewModel.Init(deviceId);
    }
}
