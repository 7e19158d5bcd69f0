/*
 * Backs the standard day page: the readings of the query panel's range placed by their time of
 * day, one series per weekday, which the page's switches show or hide.
 */
using FENLAZO.Core;
using FENLAZO.I18N;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;

namespace FENLAZO;

public partial class StandardDayViewModel : ABaseDataViewModel
{
    /// <summary>One series per DayOfWeek, in the enum's order (Sunday first).</summary>
    public ISeries[] Series { get; }

    /// <summary>
    /// The axis spans 0 to 24 to match the hour-of-day x values, and MinStep 3 keeps ticks at least
    /// three hours apart. The labeler prints a tick value of 9 as 09:00.
    /// </summary>
    public Axis[] XAxis { get; } = { new Axis { Name = AppResources.timeChartTitle, MinLimit = 0, MaxLimit = 24, MinStep = 3, Labeler = v => $"{v:00}:00" } };

    public Axis[] YAxis { get; } = { new Axis { Name = AppResources.valueChartTitle, MinLimit = 0 } };

    public string ReadingTitle => vm.QueryType == "Ketone" ? AppResources.ReadingType_Ketone : AppResources.ReadingType_Glucose;

    public StandardDayViewModel(MyDataViewModel vm) : base(vm)
    {
        // The names follow DayOfWeek's values 0 to 6, so Series[(int)day] in RefreshUI and
        // ToggleSeriesVisable reaches the right weekday.
        string[] names = { AppResources.Sunday, AppResources.Monday, AppResources.Tuesday, AppResources.Wednesday, AppResources.Thursday, AppResources.Friday, AppResources.Saturday };
        Series = names.Select(name => (ISeries)new ScatterSeries<ObservablePoint> { Name = name, Values = new List<ObservablePoint>() }).ToArray();
    }

    public override void UpdateDone()
    {
        RefreshUI();
    }

    public void RefreshUI()
    {
        // When the parent view model reports no redraw is needed, the series keep their previous
        // points.
        if (!vm.NeedRefreshUI())
        {
            return;
        }
        bool isKetone = vm.QueryType == "Ketone";
        string unit = Unit.CurrentUnit(isKetone);
        // A null result list counts as empty. Manual entries, readings of the other type and texts
        // such as LO or HI (NaN from ReadingValue) are dropped.
        var readings = (Dashboard.Results ?? new()).Where(r => !r.ManualEntry && r.IsKetone == isKetone && !double.IsNaN(Utils.ReadingValue(r.Reading)));
        // Each weekday's list is replaced, not appended to. A Tuesday reading at 13:30 becomes the
        // point (13.5, value) in Series[2].
        foreach (DayOfWeek day in Enum.GetValues<DayOfWeek>())
        {
            ((ScatterSeries<ObservablePoint>)Series[(int)day]).Values = readings
                .Where(r => r.ReadingDate.DayOfWeek == day)
                .Select(r => new ObservablePoint(r.ReadingDate.TimeOfDay.TotalHours, Unit.ToUnit(Utils.ReadingValue(r.Reading), isKetone, unit)))
                .ToList();
        }
        // ReadingTitle depends on QueryType, so the page is told to read it again after the
        // rebuild.
        OnPropertyChanged(nameof(ReadingTitle));
    }

    public void ToggleSeriesVisable(DayOfWeek day, bool visible)
    {
        Series[(int)day].IsVisible = visible;
    }
}
