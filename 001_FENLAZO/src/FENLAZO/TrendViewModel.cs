/*
 * Backs the trend page: the readings of the query panel's range over time, with the high and low
 * limits of the target range.
 */
using FENLAZO.Core;
using FENLAZO.I18N;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;

namespace FENLAZO;

public partial class TrendViewModel : ABaseDataViewModel
{
    /// <summary>
    /// Fill null draws the series as lines with no filled area. GeometrySize 0 on the two limit
    /// series hides their point markers.
    /// </summary>
    readonly LineSeries<DateTimePoint> readings = new() { Name = AppResources.trendChartGlucoseReadingTitle, Values = new List<DateTimePoint>(), Fill = null };
    readonly LineSeries<DateTimePoint> high = new() { Name = AppResources.trendChartHighTitle, Values = new List<DateTimePoint>(), Fill = null, GeometrySize = 0 };
    readonly LineSeries<DateTimePoint> low = new() { Name = AppResources.trendChartLowTitle, Values = new List<DateTimePoint>(), Fill = null, GeometrySize = 0 };

    public ISeries[] Series { get; }

    /// <summary>
    /// DateTimePoint x values are DateTime ticks, so the labeler turns them back into a date.
    /// Values of 0 or below print nothing, which also keeps a negative tick count out of the
    /// DateTime constructor, where it would throw.
    /// </summary>
    public Axis[] XAxis { get; } = { new Axis { Labeler = v => v <= 0 ? string.Empty : new DateTime((long)v).ToString("MM/dd") } };

    public Axis[] YAxis { get; } = { new Axis { Name = AppResources.valueChartTitle, MinLimit = 0 } };

    public string ReadingTitle => vm.QueryType == "Ketone" ? AppResources.ReadingType_Ketone : AppResources.trendGlucoseReadingTitle;

    public TrendViewModel(MyDataViewModel vm) : base(vm)
    {
        Series = new ISeries[] { readings, high, low };
    }

    public override void UpdateDone()
    {
        RefreshUI();
    }

    public void RefreshUI()
    {
        if (!vm.NeedRefreshUI())
        {
            return;
        }
        bool isKetone = vm.QueryType == "Ketone";
        string unit = Unit.CurrentUnit(isKetone);
        // Sorting by date makes the line run left to right, and makes points[0] and points[^1] the
        // earliest and latest readings that Limit uses.
        var points = (Dashboard.Results ?? new())
            .Where(r => !r.ManualEntry && r.IsKetone == isKetone && !double.IsNaN(Utils.ReadingValue(r.Reading)))
            .OrderBy(r => r.ReadingDate)
            .Select(r => new DateTimePoint(r.ReadingDate, Unit.ToUnit(Utils.ReadingValue(r.Reading), isKetone, unit)))
            .ToList();
        readings.Values = points;
        // The over and under limits arrive as text and go through the same parsing and unit
        // conversion as the readings.
        high.Values = Limit(Dashboard.OverValue);
        low.Values = Limit(Dashboard.UnderValue);
        OnPropertyChanged(nameof(ReadingTitle));

        // Builds a flat two-point line at the limit, from the first reading's time to the last. An
        // over limit of 180 shown in mmol/L gives two points at 10 (180 / 18).
        List<DateTimePoint> Limit(string value)
        {
            double v = Utils.ReadingValue(value);
            // With no readings there are no end times to use, and a limit that isn't a number
            // can't be drawn, so both cases give an empty line.
            if (points.Count == 0 || double.IsNaN(v)) return new List<DateTimePoint>();
            v = Unit.ToUnit(v, isKetone, unit);
            return new List<DateTimePoint> { new(points[0].DateTime, v), new(points[^1].DateTime, v) };
        }
    }
}
