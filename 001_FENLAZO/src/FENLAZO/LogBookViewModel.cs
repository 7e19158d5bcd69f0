/*
 * Lists the dashboard readings newest first and passes the user's selection to the embedded GKI
 * calculator. It also exports readings to a CSV file and shares it through the platform share
 * sheet. RefreshUI runs when the base class reports that an update is done, and it rebuilds
 * Readings only when the shared view model says so. The export runs its own query with the current
 * search model marked as an export. It turns each reading into a localized row, writes the text to
 * the cache directory and hands the file to a share request.
 */
using FENLAZO.I18N;
using FENLAZO.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using System.Text;
using MobileShared;

namespace FENLAZO
{
    public partial class LogBookViewModel : ABaseDataViewModel
    {
        public RangeObservableCollection<MileTro.Models.DeviceReadingModel> Readings { get; set; } = new();
        public GkiViewModel GkiViewModel { get; } = new GkiViewModel();

        public LogBookViewModel(MyDataViewModel vm) : base(vm)
        {
        }

        public override void UpdateDone()
        {
            RefreshUI();
        }

        public void RefreshUI()
        {
            // Returning here leaves Readings as they are, so earlier rows stay visible until vm
            // reports that a refresh is needed.
            if (!vm.NeedRefreshUI())
            {
                return;
            }
            Readings.Clear();
            if (Dashboard?.Results != null)
            {
                // Readings are sorted newest first by ReadingDate; a missing or empty result
                // leaves the cleared collection empty.
                var list = Dashboard.Results.OrderByDescending(r => r.ReadingDate).ToList();
                if (list != null && list.Count > 0)
                {
                    Readings.AddRange(list);
                }
            }
        }

        public void UpdateGKI(IReadOnlyList<object> selected)
        {
            // The UI selection arrives untyped, so items that are not DeviceReadingModel are
            // dropped before averaging.
            GkiViewModel.Update(selected.Where(x => x is MileTro.Models.DeviceReadingModel).Cast<MileTro.Models.DeviceReadingModel>());
        }

        private async Task<List<MileTro.Models.DeviceReadingModel>> LoadExportData()
        {
            var model = vm.GetSearchModel();
            // Marks the request as an export before the query runs; the other filters come from
            // vm's search model.
            model.Action = "export";
            var queryManager = MobileShared.QueryManager.GetInstance();
            var result = await queryManager.GetUserReadings(model);
            // A null response becomes an empty list, so the CSV still holds its header row.
            return result?.Results ?? new List<MileTro.Models.DeviceReadingModel>();
        }

        [RelayCommand]
        public async Task ExportCSV()
        {
            List<string[]> result = new List<string[]>();
            result.Add(new[] {AppResources.logbookDayOfTheWeekTitle,
                AppResources.logbookDateTitle,
                AppResources.logbookTimeTitle,
                AppResources.logbookReadingTitle,
                AppResources.logbookMealMarkerTitle,
                AppResources.logbookDataTypeTitle,
                AppResources.logbookMeterIdTitle });
            var data = await LoadExportData();

            result.AddRange(data.Select(item =>
            {
                // Manual entries keep this converted value with no unit suffix and an empty meal
                // marker.
                string value = Unit.ToCurrentUnit(item.Reading, item.IsKetone);
                string mealMarker = string.Empty;
                if (!item.ManualEntry)
                {
                    if (!string.IsNullOrEmpty(item.TypeName))
                    {
                        // A missing resource key returns null, so the raw TypeName is used
                        // instead. An empty TypeName leaves the marker empty.
                        mealMarker = AppResources.ResourceManager.GetString(item.TypeName, AppResources.Culture);
                    }
                    if (mealMarker == null)
                    {
                        mealMarker = item.TypeName;
                    }

                    value = $"{value} {Unit.CurrentUnitDisplay(item.IsKetone)}";
                }

                if (!string.IsNullOrEmpty(item.LHFlag))
                {
                    // A non-empty LHFlag replaces the whole value, including any unit suffix.
                    value = item.LHFlag;
                }

                return new string[] {
                    AppResources.ResourceManager.GetString(item.DayOfTheWeek, AppResources.Culture) ?? item.DayOfTheWeek,
                    item.Date,
                    item.Time,
                    value,
                    mealMarker,
                    item.IsKetone ? AppResources.ReadingType_Ketone : AppResources.ReadingType_Glucose,
                    item.DeviceCustomKey
                }.Select(x => x ?? string.Empty).ToArray();
            }));

            // Each cell passes through Utils.FormatCSV. Cells are joined with a comma and a space,
            // and rows with a bare newline.
            string text = string.Join('\n', result.Select(x => string.Join(", ", x.Select(Utils.FormatCSV))));
            var filePath = Path.Combine(FileSystem.CacheDirectory, CsvName(vm.QueryType));
            File.WriteAllText(filePath, text);
            // The share title is fixed, while the file on disk carries the query type and a
            // timestamp in its name.
            await Share.Default.RequestAsync(new ShareFileRequest
            {
                Title = "fenlazo.csv",
                File = new ShareFile(filePath)
            });
        }

        private static string CsvName(string type)
        {
            // A GKI query type takes the All label in the file name.
            if (type == "GKI")
            {
                type = "All";
            }
            string typeName = AppResources.ResourceManager.GetString(type, AppResources.Culture) ?? type;
            // Local time with underscores gives names such as logbook_All_yyyy_MM_dd_HH_mm_ss.csv
            // when the type has no resource string.
            string timestamp = DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
            return $"logbook_{typeName}_{timestamp}.csv";
        }
    }
}
