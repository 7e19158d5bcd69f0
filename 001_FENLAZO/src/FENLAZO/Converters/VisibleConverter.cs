/*
 * Passes a bound bool through as a visibility flag. It is inverted when the parameter is bool true
 * or the text "true" in any case. Null and non-bool values count as false.
 */
using System.Globalization;

namespace FENLAZO.Converters;

public class VisibleConverter : IValueConverter
{
    public object Convert(object values, Type targetType, object parameter, CultureInfo culture)
    {
        bool condition = values as bool? == true;
        return BoolParam(parameter) == true ? !condition : condition;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    private static bool? BoolParam(object param) => param switch
    {
        bool b => b,
        string s => s.Equals("true", StringComparison.OrdinalIgnoreCase),
        _ => null
    };
}
