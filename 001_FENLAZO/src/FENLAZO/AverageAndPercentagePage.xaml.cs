/*
 * Shows averages and percentages for the selected patient, or for none. One data view model feeds
 * both the page's view model and its query panel, so both see the same data. Each appearance
 * refreshes the view, and data is reloaded only from the second appearance on.
 */
using FENLAZO.Core;
using FENLAZO.I18N;
using Microsoft.Maui.ApplicationModel;

namespace FENLAZO;


public partial class AverageAndPercentagePage : ContentPage, IRefreshData
{
    private readonly AverageViewModel vm;

    public AverageAndPercentagePage()
    {
        InitializeComponent();

        // The ID is null when no patient is selected.
        var mydataViewModel = VMFactory.GetMyDataViewModel(PatientDataPage.PatientPeopleModel?.ID);
        BindingContext = vm = new AverageViewModel(mydataViewModel);
        queryPanel.Content = new QueryControl(mydataViewModel);

        if (PatientDataPage.PatientPeopleModel != null)
        {
            this.Title = PatientDataPage.PatientPeopleModel.Name;
            ToolbarItems.Add(PatientDataPage.GetExitToolbarItem());
            UserName.Text = PatientDataPage.PatientPeopleModel.Name;
            EmailAddress.Text = PatientDataPage.PatientPeopleModel.Email;
            UserName.IsVisible = true;
            EmailAddress.IsVisible = true;
        }
    }


    private void Handle_Clicked(object sender, EventArgs e)
    {
        string email = EmailAddress.Text;
        // The task from OpenAsync is not awaited, so the handler returns before the mail app
        // opens.
        Launcher.Default.OpenAsync(new Uri($"mailto:{email}"));
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();

        // On the first appearance _isInitialized is still false, so only RefreshUI runs.
        RefreshData();
        vm.RefreshUI();
        _isInitialized = true;
    }
    private bool _isInitialized = false;
    public void RefreshData()
    {
        if (_isInitialized)
        {
            vm.RefreshDatas();
        }
    }
}
