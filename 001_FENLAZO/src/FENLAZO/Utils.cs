using System.Globalization;

namespace FENLAZO;

public static class Utils
{
    /// <summary>The number of a reading text ("LO", "HI" and other texts give NaN).</summary>
    public static double ReadingValue(string reading)
    {
        return double.TryParse(reading, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : double.NaN;
    }

    /// <summary>A CSV field: quoted when it holds a comma, a quote or a line break.</summary>
    public static string FormatCSV(string field)
    {
        field ??= string.Empty;
        return field.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? field : "\"" + field.Replace("\"", "\"\"") + "\"";
    }
}
