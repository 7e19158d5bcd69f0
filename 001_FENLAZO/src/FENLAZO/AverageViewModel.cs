/*
 * Backs the averages page: the mean and standard deviation of the pre-meal, post-meal and all
 * readings of the query panel's range, and the shares above, below and within the target range.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using FENLAZO.Core;
using FENLAZO.I18N;
using MileTro.Models;

namespace FENLAZO;

public partial class AverageViewModel : ABaseDataViewModel
{
    /// <summary>
    /// Stays empty in ketone mode, where no target range is shown.
    /// </summary>
    [ObservableProperty] private string targetRange = string.Empty;
    [ObservableProperty] private bool hasPreMealData;
    [ObservableProperty] private bool hasPostMealData;
    [ObservableProperty] private string preMealAvg = string.Empty;
    [ObservableProperty] private string preMealAboveAverage = string.Empty;
    [ObservableProperty] private string preMealBelowAverage = string.Empty;
    [ObservableProperty] private string preMealInTargetAverage = string.Empty;
    [ObservableProperty] private string postMealAvg = string.Empty;
    [ObservableProperty] private string postMealAboveAverage = string.Empty;
    [ObservableProperty] private string postMealBelowAverage = string.Empty;
    [ObservableProperty] private string postMealInTargetAverage = string.Empty;
    [ObservableProperty] private string allAvg = string.Empty;
    [ObservableProperty] private string allAboveAverage = string.Empty;
    [ObservableProperty] private string allBelowAverage = string.Empty;
    [ObservableProperty] private string allInTargetAverage = string.Empty;

    public AverageViewModel(MyDataViewModel vm) : base(vm)
    {
    }

    /// <summary>
    /// Called when the shared data has been updated, so the texts follow every new query.
    /// </summary>
    public override void UpdateDone()
    {
        RefreshUI();
    }

    public void RefreshUI()
    {
        // Leaves every property unchanged when the shared MyDataViewModel reports that no refresh
        // is needed.
        if (!vm.NeedRefreshUI())
        {
            return;
        }
        // The ketone query picks the ketone unit and conversions for every text below.
        bool isKetone = vm.QueryType == "Ketone";
        string unit = Unit.CurrentUnitDisplay(isKetone);
        // The bounds come from Dashboard.UnderValue and OverValue, converted to the user's current
        // unit.
        TargetRange = isKetone ? string.Empty : $"{AppResources.averageRangeMessage}: {Unit.ToCurrentUnit(Dashboard.UnderValue, isKetone)} - {Unit.ToCurrentUnit(Dashboard.OverValue, isKetone)} {unit}";

        // A null PreMeal makes the lifted comparison false, so the panel is hidden.
        HasPreMealData = Dashboard.PreMeal?.NumberOfReadings > 0;
        HasPostMealData = Dashboard.PostMeal?.NumberOfReadings > 0;
        (PreMealAvg, PreMealAboveAverage, PreMealBelowAverage, PreMealInTargetAverage) = Texts(Dashboard.PreMeal, isKetone);
        (PostMealAvg, PostMealAboveAverage, PostMealBelowAverage, PostMealInTargetAverage) = Texts(Dashboard.PostMeal, isKetone);
        (AllAvg, AllAboveAverage, AllBelowAverage, AllInTargetAverage) = Texts(Dashboard.All, isKetone);
    }

    /// <summary>"mean ± deviation" in the user's unit, and the shares above, below and within target.</summary>
    static (string avg, string above, string below, string inTarget) Texts(MeterResult result, bool isKetone)
    {
        // Null or empty results give placeholders, which also keeps Share from dividing by zero.
        if (result == null || result.NumberOfReadings == 0)
        {
            return ("-", "0%", "0%", "0%");
        }
        string unit = Unit.CurrentUnit(isKetone);
        string avg = Unit.FormatValue(Unit.ToUnit((double)result.Average, isKetone, unit), unit);
        string sd = Unit.FormatValue(Unit.ToUnit((double)result.StandardDeviation, isKetone, unit), unit);
        // Rounds to whole percent: 7 of 9 readings is 77.8, shown as "78%". The three shares are
        // rounded separately, so their sum can be off 100.
        string Share(int n) => $"{100.0 * n / result.NumberOfReadings:0}%";
        return ($"{avg} ± {sd}", Share(result.Above), Share(result.Below), Share(result.InTarget));
    }
}
