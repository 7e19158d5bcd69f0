/*
 * Builds the sync screen, using a new view model as the binding context and initializing it during
 * construction.
 */
using FENLAZO.I18N;
using Microsoft.Maui.Controls;

namespace FENLAZO;

public partial class SyncPage : ContentPage
{
    private readonly SyncPageViewModel ViewModel;

    public SyncPage()
    {
        InitializeComponent();

        BindingContext = ViewModel = new SyncPageViewModel();
        ViewModel.Init();
    }
}
