/*
 * Backs a manual entry form: bound properties hold the value, note, type and subtype picker
 * indexes, date and time, and SaveCommand runs AddReading. AddReading validates the input, builds
 * a DeviceReadingModel from the bound values and sends it through QueryManager. On success it pops
 * the page and then invokes the callback given to the constructor. Any exception, including a
 * validation failure, is shown as an alert, and Busy stops saves from overlapping.
 */
using MileTro.Models;
using MobileShared;
using System.Diagnostics;
using FENLAZO.I18N;
using FENLAZO.Models;
using System.Windows.Input;

namespace FENLAZO
{
    public class ActivityViewModel : BaseViewModel
    {
        private static readonly string TAG = "FENLAZO.Activity";

        public delegate void AddActivitySuccessedDelegate();
        /// <summary>
        /// Set by the constructor and called only after a successful save and page pop; the call is
        /// null-conditional, so a null callback is allowed.
        /// </summary>
        private AddActivitySuccessedDelegate Delegate { get; set; }

        private string _reading;
        private string _note;
        private int _activityTypeIndex;
        private int _subTypeIndex;
        private DateTime _date;
        private TimeSpan _time;
        private bool _busy;

        public ICommand SaveCommand { get; set; }

        public ActivityViewModel(AddActivitySuccessedDelegate d)
        {
            Delegate = d;
            this.Date = DateTime.Now;
            // Date and Time start from the same moment, and toModel later recombines them.
            this.Time = this.Date.TimeOfDay;

            // Preselects the first entry of ActivityTypes.
            this.ActivityTypeIndex = 0;
            this.SaveCommand = new CommandHandler(AddReading, true);
        }

        public List<KeyValueModel> ActivityTypes { get => StaticValues.ActivityTypeList.ActivityTypeKVs(); }
        public List<KeyValueModel> InsulinTypes { get => StaticValues.ActivityTypeList.InsulinTypeKVs(); }
        public List<KeyValueModel> ActivityIntensitys { get => StaticValues.ActivityTypeList.ActivityIntensityKVs(); }

        #region Properties
        public string Reading { get => _reading; set { _reading = value; OnPropertyChanged(); } }
        public string Note { get => _note; set { _note = value; OnPropertyChanged(); } }
        public int ActivityTypeIndex { get => _activityTypeIndex; set { _activityTypeIndex = value; OnPropertyChanged(); } }
        public int SubTypeIndex { get => _subTypeIndex; set { _subTypeIndex = value; OnPropertyChanged(); } }
        public DateTime Date { get => _date; set { _date = value; OnPropertyChanged(); } }
        public TimeSpan Time { get => _time; set { _time = value; OnPropertyChanged(); } }
        public bool Busy { get => _busy; set { _busy = value; OnPropertyChanged(); } }
        #endregion Properties

        /// <summary>
        /// A negative index, meaning nothing is selected, gives null; otherwise the key of the
        /// selected entry.
        /// </summary>
        public string? ActivityType
        {
            get
            {
                if (ActivityTypeIndex < 0)
                {
                    return null;
                }

                return ActivityTypes[ActivityTypeIndex].Key;
            }
        }

        public string? SubType
        {
            get
            {
                if (SubTypeIndex < 0)
                {
                    return null;
                }

                // Which list SubTypeIndex refers to depends on the type key: for "Insulin", index
                // 2 gives InsulinTypes[2].Key; any other type gives null.
                if ("Insulin".Equals(ActivityType))
                {
                    return InsulinTypes[SubTypeIndex].Key;
                }
                if ("Activity".Equals(ActivityType))
                {
                    return ActivityIntensitys[SubTypeIndex].Key;
                }

                return null;
            }
        }

        /// <summary>
        /// Failures are reported by throwing ArgumentException, whose message AddReading shows in
        /// the alert.
        /// </summary>
        private bool ValidateForm()
        {
            if (string.IsNullOrEmpty(Reading))
            {
                // The resource name is built from the type key, so "Insulin" looks up
                // activityNoInsulinValueErrorMsg.
                throw new ArgumentException(AppResources.ResourceManager.GetString($"activityNo{ActivityType}ValueErrorMsg"));
            }

            // A subtype is required only for Insulin and Activity; other types pass without one.
            if (SubTypeIndex < 0)
            {
                if ("Insulin".Equals(ActivityType))
                {
                    throw new ArgumentException(AppResources.activityNoInsulinTypeErrorMsg);
                }
                else if ("Activity".Equals(ActivityType))
                {
                    throw new ArgumentException(AppResources.activityNoActivityIntensityErrorMsg);
                }
            }
            return true;
        }

        private DeviceReadingModel toModel()
        {
            // Seconds are dropped: a picked time of 14:37:52 gives 14:37:00 on the picked day.
            var readingDate = new DateTime(Date.Year, Date.Month, Date.Day, Time.Hours, Time.Minutes, 0);

            var model = new DeviceReadingModel
            {
                Active = true,
                CreatedDate = DateTime.UtcNow,
                Reading = Reading,
                ReadingDate = readingDate,
                Type = new DeviceReadingTypeModel { Name = ActivityType },
                ManualEntry = true,
                Note = Note,
                SubType = SubType
            };

            return model;
        }

        /// <summary>
        /// async void because the command invokes it; every exception is caught inside.
        /// </summary>
        private async void AddReading()
        {
            // Ignores a second tap while a save is still awaiting the server.
            if (Busy)
            {
                return;
            }

            try
            {
                if (!ValidateForm())
                {
                    return;
                }

                Busy = true;
                var model = toModel();

                // A false result becomes an exception so it reaches the same alert path.
                if (!await QueryManager.GetInstance().AddActivity(model))
                {
                    throw new Exception(AppResources.activitySavingErrorMsg);
                }

                // The page is popped before the callback runs.
                await Navigation.PopAsync();
                Delegate?.Invoke();
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.msgLevelError, ex.Message, AppResources.okButton);
            }
            finally
            {
                // Resetting here allows a retry after either an error or a success.
                Busy = false;
            }
        }
    }
}
