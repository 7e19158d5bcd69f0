/*
 * The query panel of the data pages (QueryControl): the reading type and the date range, and the
 * readings of one user (null: the signed-in user) read through /Devices/GetUserReadings. The
 * averages, standard day, trend and logbook view models share one instance (VMFactory) and are told
 * when new readings arrive.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MileTro.Models;
using MobileShared;

namespace FENLAZO;

public partial class MyDataViewModel : ObservableObject
{
    private static readonly ILogger logger = ILogger.Create(nameof(MyDataViewModel));

    /// <summary>Days of the picker's ranges; the index after the last is the custom range.</summary>
    static readonly int[] RangeDays = { 7, 14, 30, 90 };

    readonly int? userId;

    /// <summary>Raised after each answer of the server (the dashboard may be null on failure).</summary>
    public event Action DataUpdated;

    public DashboardModel Dashboard { get; private set; }

    [ObservableProperty]
    private string queryType = "Glucose";

    [ObservableProperty]
    private int dateRangeIndex;

    [ObservableProperty]
    private DateTime startTime = DateTime.Today.AddDays(-RangeDays[0]);

    [ObservableProperty]
    private DateTime endTime = DateTime.Today;

    [ObservableProperty]
    private bool isBusy;

    public bool CustomRangeVisible => DateRangeIndex == RangeDays.Length;

    public MyDataViewModel(int? userId)
    {
        this.userId = userId;
    }

    partial void OnDateRangeIndexChanged(int value)
    {
        OnPropertyChanged(nameof(CustomRangeVisible));
        if (value >= 0 && value < RangeDays.Length)
        {
            EndTime = DateTime.Today;
            StartTime = DateTime.Today.AddDays(-RangeDays[value]);
            GetDatas();
        }
    }

    [RelayCommand]
    void UpdateQueryType(string type)
    {
        QueryType = type;
        GetDatas();
    }

    /// <summary>True once readings were read; the data view models rebuild their view from them.</summary>
    public bool NeedRefreshUI() => Dashboard != null;

    public DeviceSearchModel GetSearchModel()
    {
        return new DeviceSearchModel
        {
            StartDate = StartTime.Date,
            EndDate = EndTime.Date.AddDays(1).AddSeconds(-1),
            UserID = userId ?? 0,
            // GKI is computed from glucose and ketone readings together.
            QueryType = QueryType == "GKI" ? "All" : QueryType,
            IncludeLHFlag = true,
        };
    }

    /// <summary>Reads the readings of the chosen type and range, then tells the data view models.</summary>
    public async void GetDatas()
    {
        await GetDatasAsync();
    }

    public async Task GetDatasAsync()
    {
        IsBusy = true;
        try
        {
            var model = GetSearchModel();
            logger.Info($"Get readings {model.QueryType} {model.StartDate:d} - {model.EndDate:d} user {model.UserID}");
            Dashboard = await QueryManager.GetInstance().GetUserReadings(model);
        }
        finally
        {
            IsBusy = false;
        }
        DataUpdated?.Invoke();
    }
}

/// <summary>
/// A view model that shows the readings of a MyDataViewModel; UpdateDone runs after each answer.
/// </summary>
public abstract partial class ABaseDataViewModel : ObservableObject
{
    protected readonly MyDataViewModel vm;

    public DashboardModel Dashboard => vm.Dashboard;

    protected ABaseDataViewModel(MyDataViewModel vm)
    {
        this.vm = vm;
        vm.DataUpdated += UpdateDone;
    }

    public virtual void UpdateDone()
    {
    }

    /// <summary>Reads the readings again (the page appears or the meter sent new ones).</summary>
    public void RefreshDatas()
    {
        vm.GetDatas();
    }
}
