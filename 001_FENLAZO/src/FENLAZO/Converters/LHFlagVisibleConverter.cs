/*
 * Turns a string into a visibility flag. A non-empty string gives true. A true-like converter
 * parameter inverts the result. Converting back is not supported.
 */
using System.Globalization;

namespace FENLAZO.Converters;

public class LHFlagVisibleConverter : IValueConverter
{
    public object Convert(object values, Type targetType, object parameter, CultureInfo culture)
    {
        var v = values as string;
        bool hasValue = !string.IsNullOrEmpty(v);
        // Only a bool true or the text "true" in any case inverts the result. Example: value ""
        // with parameter "True" gives true.
        return BoolParam(parameter) == true ? !hasValue : hasValue;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotImplementedException();

    private static bool? BoolParam(object param) => param switch
    {
        bool b => b,
        string s => s.Equals("true", StringComparison.OrdinalIgnoreCase),
        _ => null
    };
}
