/*
 * Averages the glucose and ketone readings in a selection, leaving out manual entries, and keeps
 * the date and time of the last reading of each kind. On command it computes a ratio: glucose
 * divided by 18, then divided by ketone. Update must run first to fill Glucose and Ketone.
 * CalcuteGKI checks IsReady and shows an alert instead of a result when either average is missing
 * or ketone is not positive. A new selection or Clear resets HasResult, so a ratio from earlier
 * data is not shown next to new averages.
 */
using FENLAZO.Core;
using FENLAZO.I18N;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using MobileShared;

namespace FENLAZO
{
    public partial class GkiViewModel : ObservableObject
    {
        [ObservableProperty]
        private double? glucose;

        [ObservableProperty]
        private double? ketone;

        [ObservableProperty]
        private string ketoneDate = string.Empty;

        [ObservableProperty]
        private string glucoseDate = string.Empty;

        public string KetoneText
        {
            get
            {
                // The HasValue check means the `?? 0` fallback is never reached; it only satisfies
                // the nullable type.
                return Ketone.HasValue
                    ? $"{Unit.FormatValue(Ketone ?? 0, Unit.KetoneUnit)} {AppResources.mmol_L}"
                    : string.Empty;
            }
        }

        public string GlucoseText
        {
            get
            {
                return Glucose.HasValue
                    ? $"{Unit.FormatValue(Unit.ToUnit(Glucose ?? 0, false, GlucoseUnit), GlucoseUnit)}"
                    : string.Empty;
            }
        }

        [ObservableProperty]
        private bool hasResult;

        [ObservableProperty]
        private string glucoseUnit = Unit.CurrentUnit(false);

        [ObservableProperty]
        private string gKIValue = string.Empty;

        public static string UnitA => Unit.SupportUnits[0];
        public static string UnitB => Unit.SupportUnits[1];

        /// <summary>
        /// The generated setters call these hooks; without them, bindings to the computed text
        /// properties would not refresh.
        /// </summary>
        partial void OnGlucoseChanged(double? oldValue, double? newValue)
        {
            OnPropertyChanged(nameof(GlucoseText));
        }

        partial void OnKetoneChanged(double? oldValue, double? newValue)
        {
            OnPropertyChanged(nameof(KetoneText));
        }
        partial void OnGlucoseUnitChanged(string oldValue, string newValue)
        {
            OnPropertyChanged(nameof(GlucoseText));
        }

        public void Update(IEnumerable<MileTro.Models.DeviceReadingModel> selected)
        {
            // Both queries are deferred and run again over selected each time they are used.
            // LastOrDefault takes the last match in selection order, not the latest by date.
            var g = selected.Where(x => !x.IsKetone && !x.ManualEntry);
            var k = selected.Where(x => x.IsKetone && !x.ManualEntry);
            Glucose = Average(g);
            Ketone = Average(k);
            var lastg = g.LastOrDefault();
            var lastk = k.LastOrDefault();

            GlucoseDate = lastg == null ? string.Empty : $"{lastg.Date} {lastg.Time}";
            KetoneDate = lastk == null ? string.Empty : $"{lastk.Date} {lastk.Time}";
            HasResult = false;
        }

        public bool IsReady()
        {
            if (Glucose != null && Ketone != null)
            {
                // A zero ketone average would make CalcuteGKI divide by zero, so it counts as not
                // ready.
                return Ketone > 0;
            }
            return false;
        }

        [RelayCommand]
        public void UpdateGlucoseUnit(string unit)
        {
            this.GlucoseUnit = unit;
        }
        [RelayCommand]
        public async Task CalcuteGKI()
        {
            if (!IsReady())
            {
                await UIService.MainPage.DisplayAlert(AppResources.msgLevelInfo, AppResources.GKINoDataSelected, AppResources.okButton);
                return;
            }
            else
            {
                // For example, glucose 90 and ketone 1.5 give 90 / 18 = 5, then 5 / 1.5 =
                // 3.333..., which the 0.## format shows as 3.33.
                var d = Glucose / 18;
                var gki = d/Ketone;
                GKIValue = $"{gki ?? 0:0.##}";
                HasResult = true;
            }

        }

        [RelayCommand]
        public async Task GKIInfo()
        {
            var parentNav = Shell.Current.Navigation;
            // When Shell has no navigation stack, the completed task is awaited and no page is
            // pushed.
            await (parentNav?.PushAsync(new GKIInterpretationPage()) ?? Task.CompletedTask);
        }

        public void Clear()
        {
            HasResult = false;
        }

        private static double? Average(IEnumerable<MileTro.Models.DeviceReadingModel> readings)
        {
            // DefaultIfEmpty(NaN) stops Average from throwing on an empty selection. The NaN then
            // becomes null, which makes IsReady return false.
            double result = readings.Select(x => Utils.ReadingValue(x.Reading)).DefaultIfEmpty(double.NaN).Average();
            return double.IsNaN(result) ? null : result;
        }
    }
}
