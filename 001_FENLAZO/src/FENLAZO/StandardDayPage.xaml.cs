/*
 * Shows a per-weekday series view for the current patient, with switches that choose which
 * weekdays stay visible. The constructor builds one my-data view model and shares it between the
 * page's view model and the query panel. Each switch change pushes all seven switch states to the
 * view model. The _isInitialized flag lets RefreshData reload only after the page has appeared
 * once.
 */
using FENLAZO.Core;

namespace FENLAZO;

public partial class StandardDayPage : ContentPage, IRefreshData
{
    bool showFilter;
    readonly StandardDayViewModel vm;

    public StandardDayPage()
    {

        InitializeComponent();
        showFilter = false;

        // The ID is null when no patient model is set.
        MyDataViewModel mydataViewModel = VMFactory.GetMyDataViewModel(PatientDataPage.PatientPeopleModel?.ID);
        BindingContext = vm = new StandardDayViewModel(mydataViewModel);
        queryPanel.Content = new QueryControl(mydataViewModel);

        #region Title
        if (PatientDataPage.PatientPeopleModel != null)
        {
            Title = PatientDataPage.PatientPeopleModel.Name;
            ToolbarItems.Add(PatientDataPage.GetExitToolbarItem());
        }
        #endregion

        #region default show
        Filters.IsVisible = false;

        Mon.IsToggled = true; // 显示为已选择状态
        Tue.IsToggled = true; // 显示为已选择状态
        Wed.IsToggled = true; // 显示为已选择状态
        Thu.IsToggled = true; // 显示为已选择状态
        Fri.IsToggled = true; // 显示为已选择状态
        Sat.IsToggled = true; // 显示为已选择状态
        Sun.IsToggled = true; // 显示为已选择状态
        #endregion

    }


    /// <summary>
    /// Every switch shares this handler, so it re-sends all seven states instead of reading the
    /// sender.
    /// </summary>
    private void Handle_Toggled(object sender, ToggledEventArgs e)
    {
        vm.ToggleSeriesVisable(DayOfWeek.Monday, Mon.IsToggled);
        vm.ToggleSeriesVisable(DayOfWeek.Tuesday, Tue.IsToggled);
        vm.ToggleSeriesVisable(DayOfWeek.Wednesday, Wed.IsToggled);
        vm.ToggleSeriesVisable(DayOfWeek.Thursday, Thu.IsToggled);
        vm.ToggleSeriesVisable(DayOfWeek.Friday, Fri.IsToggled);
        vm.ToggleSeriesVisable(DayOfWeek.Saturday, Sat.IsToggled);
        vm.ToggleSeriesVisable(DayOfWeek.Sunday, Sun.IsToggled);
    }

    private void Handle_Clicked(object sender, EventArgs e)
    {
        // Flipping the flag alternates panel visibility and the button label.
        showFilter = !showFilter;
        if (showFilter)
        {
            Filters.IsVisible = true;
            ShowHideFilters.Text = I18N.AppResources.hideFiltersButton;
        }
        else
        {
            Filters.IsVisible = false;
            ShowHideFilters.Text = I18N.AppResources.showFiltersButton;
        }
    }

    bool _isInitialized;
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // On first appearance _isInitialized is still false, so this skips the reload; later
        // appearances reload data before the UI refresh.
        RefreshData();
        vm.RefreshUI();
        _isInitialized = true;
    }

    public void RefreshData()
    {
        if (_isInitialized)
        {
            vm.RefreshDatas();
        }
    }
}
