/*
 * Sets up the logbook page over the shared MyDataViewModel for
 * PatientDataPage.PatientPeopleModel's ID, which is null when no patient is set, and puts a
 * QueryControl in the query panel. Each QueryType change re-runs UpdateGkiMode, which sets the
 * list's selection mode through the converter, shows or hides the GKI panel and clears the GKI
 * selection. In GKI mode, selections go to UpdateGKI. Otherwise a tap opens LogBookDetailPage.
 * Data is reloaded on every appearance after the first one.
 */
using FENLAZO.Converters;
using MileTro.Models;

namespace FENLAZO;

/// <summary>
/// The logbook: the readings of the query panel's range, newest first. A tap opens a reading; in
/// GKI mode the taps select glucose and ketone readings for the GKI panel.
/// </summary>
public partial class LogBookPage : ContentPage, IRefreshData
{
    readonly LogBookViewModel vm;
    readonly MyDataViewModel mydataViewModel;
    readonly LogbookSelectionModeConverter selectionMode = new();
    bool _isInitialized;

    public LogBookPage()
    {
        InitializeComponent();
        mydataViewModel = VMFactory.GetMyDataViewModel(PatientDataPage.PatientPeopleModel?.ID);
        BindingContext = vm = new LogBookViewModel(mydataViewModel);
        queryPanel.Content = new QueryControl(mydataViewModel);
        mydataViewModel.PropertyChanged += (s, e) =>
        {
            // Other property changes leave the mode alone.
            if (e.PropertyName == nameof(MyDataViewModel.QueryType)) UpdateGkiMode();
        };
        UpdateGkiMode();

        if (PatientDataPage.PatientPeopleModel != null)
        {
            Title = PatientDataPage.PatientPeopleModel.Name;
            ToolbarItems.Add(PatientDataPage.GetExitToolbarItem());
        }
    }

    bool IsGki => mydataViewModel.QueryType == "GKI";

    void UpdateGkiMode()
    {
        ReadingList.SelectionMode = (SelectionMode)selectionMode.Convert(IsGki, typeof(SelectionMode), null, null);
        GkiPanel.IsVisible = IsGki;
        vm.GkiViewModel.Clear();
    }

    void OnGkiClicked(object sender, EventArgs e)
    {
        // Toggles the query type between GKI and Glucose, which fires the QueryType handler above.
        mydataViewModel.UpdateQueryTypeCommand.Execute(IsGki ? "Glucose" : "GKI");
    }

    async void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (IsGki)
        {
            vm.UpdateGKI(e.CurrentSelection);
            return;
        }
        if (e.CurrentSelection.FirstOrDefault() is not DeviceReadingModel reading) return;
        // Clearing the selection lets the same reading be tapped again; the event this raises has
        // an empty selection and returns above.
        ReadingList.SelectedItem = null;
        await Navigation.PushAsync(new LogBookDetailPage(reading));
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // On the first appearance _isInitialized is still false, so only the UI is refreshed;
        // later appearances reload the data before refreshing.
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
