/*
 * Shows trend data for the selected patient; one data view model feeds both the query panel and
 * the TrendViewModel, and data reloads on every appearance after the first.
 */
using FENLAZO.Core;

namespace FENLAZO;

public partial class TrendPage : ContentPage, IRefreshData
{
    private readonly TrendViewModel vm; // ViewModel
    private bool _isInitialized = false; // 記錄資料是否初始化

    public TrendPage()
    {
        InitializeComponent();

        var databaseVM = VMFactory.GetMyDataViewModel(PatientDataPage.PatientPeopleModel?.ID);
        BindingContext = vm = new TrendViewModel(databaseVM);

        queryPanel.Content = new QueryControl(databaseVM);

        if (PatientDataPage.PatientPeopleModel is not null)
        {
            Title = PatientDataPage.PatientPeopleModel.Name;

            ToolbarItems.Add(PatientDataPage.GetExitToolbarItem());
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // On first appearance the flag is still false, so only RefreshUI runs; later appearances
        // also reload data.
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
