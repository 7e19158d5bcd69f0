/*
 * Wraps one DeviceReadingModel, set once in the constructor, and exposes its fields as
 * display-ready properties. Weekday, meal marker, activity and insulin labels are looked up in
 * AppResources, and each falls back to the model's raw value when no resource matches.
 */
using MileTro.Models;
using FENLAZO.I18N;

namespace FENLAZO;

public class LogBookDetailsViewModel
{
    private readonly DeviceReadingModel _readingModel;

    public LogBookDetailsViewModel(DeviceReadingModel model)
    {
        _readingModel = model;
    }

    public string Reading => _readingModel.Reading;

    public string LHFlag => _readingModel.LHFlag;

    public bool IsKetone => _readingModel.IsKetone;

    public string DeviceNumber => _readingModel.DeviceCustomKey;

    public string Date => _readingModel.Date ?? string.Empty;

    public string Time => _readingModel.Time ?? string.Empty;

    public string DayOfTheWeek
    {
        get
        {
            var key = _readingModel.DayOfTheWeek;
            return AppResources.ResourceManager.GetString(key, AppResources.Culture) ?? key;
        }
    }

    public string MealMarker
    {
        get
        {
            string mealMarkerKey;
            // A null or empty TypeName gives an empty string, and a TypeName with no resource is
            // shown as it is.
            if (!string.IsNullOrEmpty(_readingModel.TypeName))
            {
                mealMarkerKey = AppResources.ResourceManager.GetString(_readingModel.TypeName, AppResources.Culture);
                if (mealMarkerKey == null)
                {
                    return _readingModel.TypeName;
                }
            }
            else
            {
                mealMarkerKey = string.Empty;
            }

            return mealMarkerKey;
        }
    }

    public bool ManualEntry => _readingModel.ManualEntry;

    public bool IsGlucoseReading => _readingModel.ManualEntry is false;

    public string ActivityType
    {
        get
        {
            // Adds a fixed prefix, so TypeName "Walking" looks up "activityTypeWalking". This
            // lookup passes no culture, so it uses the current UI culture rather than
            // AppResources.Culture.
            var key = "activityType" + _readingModel.TypeName;
            return AppResources.ResourceManager.GetString(key) ?? _readingModel.TypeName;
        }
    }

    public string? Note => _readingModel.Note;

    /// <summary>
    /// Uses an exact, case-sensitive comparison, so only "Insulin" turns this flag on.
    /// </summary>
    public bool IsInsulinType => "Insulin".Equals(_readingModel.TypeName);

    public string InsulinType
    {
        get
        {
            var key = "insulinType" + _readingModel.SubType;
            return AppResources.ResourceManager.GetString(key) ?? _readingModel.SubType;
        }
    }

    public bool IsActivityIntensity => "Activity".Equals(_readingModel.TypeName);

    public string ActivityIntensity
    {
        get
        {
            var key = "activityIntensity" + _readingModel.SubType;
            return AppResources.ResourceManager.GetString(key) ?? _readingModel.SubType;
        }
    }
}
