/*
 * Maps a bound bool to a list selection mode. Only a boxed true gives Multiple; false, null or any
 * non-bool value gives Single.
 */
using System.Globalization;

namespace FENLAZO.Converters;

public class LogbookSelectionModeConverter : IValueConverter
{
    public object Convert(object values, Type targetType, object parameter, CultureInfo culture)
    {
        return (values as bool?) == true ? SelectionMode.Multiple : SelectionMode.Single;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
