namespace FENLAZO;

/// <summary>
/// MyAccountPage.xaml's code: creates MyAccountViewModel and loads it when the page appears; the
/// option taps open the primary HCP (index 0) and the meter ID (index 1) pages.
/// (MyAccountPage.xaml.cs came from another app and stays out of the build.)
/// </summary>
public partial class MyAccountPage : ContentPage
{
    readonly MyAccountViewModel viewModel;

    public MyAccountPage()
    {
        InitializeComponent();
        BindingContext = viewModel = new MyAccountViewModel();
        UpgradeButton.IsVisible = false;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        viewModel.Init();
    }

    void ShowUpgradeButton_Clicked(object sender, EventArgs e)
    {
        ShowUpgradeButton.IsVisible = false;
        UpgradeButton.IsVisible = true;
        viewModel.InUpgradeModel = true;
    }

    void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
    {
        if (e.SelectedItem is not OptionModel option)
        {
            return;
        }
        ListView.SelectedItem = null;
        if (option.Index == 0)
        {
            viewModel.HCPCommand.Execute(null);
        }
        else
        {
            viewModel.MeterCommand.Execute(null);
        }
    }
}
