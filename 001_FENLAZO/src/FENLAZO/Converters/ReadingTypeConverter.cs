/*
 * Two binding converters for readings. One formats a reading into the current unit, optionally
 * with its unit label. The other picks the reading-type label from a bool flag.
 */
using System.Globalization;
using FENLAZO.Core;
using FENLAZO.I18N;
using MobileShared;

namespace FENLAZO.Converters;

public class ReadingConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // Expects the reading at index 0 and the ketone flag at index 1; with fewer values the
        // result is null.
        if (values.Length < 2) return null;

        //数值
        var reading = values[0]?.ToString() ?? "";
        //检测类型
        var iSKetone = (values[1] as bool? == true);

        var convertedReading = Unit.ToCurrentUnit(reading, iSKetone);

        // Only the parameter text "includeUnit" appends a space and the unit label matching the
        // same ketone flag.
        return parameter?.ToString() == "includeUnit"
            ? $"{convertedReading} {Unit.CurrentUnitDisplay(iSKetone)}"
            : convertedReading;
    }

    public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}

public class ReadingTypeConverter : IValueConverter
{
    public object Convert(object values, Type targetType, object parameter, CultureInfo culture)
    {
        var glucose = values as bool? == true;
        // A boxed true selects the ketone label; false, null or a non-bool value gives the glucose
        // label.
        if (!glucose)
            return AppResources.ReadingType_Glucose;

        return AppResources.ReadingType_Ketone;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
