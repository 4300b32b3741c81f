using System.Globalization;
using Pelraro.Jalmenia.Mobile.resx;

namespace Pelraro.Jalmenia.Mobile.Converters;

/// <summary>
/// Formats a DateTime, DateTime? or DateTimeOffset in the current culture, with the format given as
/// ConverterParameter or else the app's Global_DateFormat ("MMM dd, yyyy"). Null and
/// DateTime.MinValue (an unset date) give an empty string.
/// </summary>
public class LocalizedDateFormatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return Format(value, parameter as string);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Shared with NullBirthDateConverter so both show dates the same way.
    /// </summary>
    internal static string Format(object value, string format)
    {
        DateTime date;
        switch (value)
        {
            case DateTime dateTime:
                date = dateTime;
                break;
            case DateTimeOffset dateTimeOffset:
                date = dateTimeOffset.DateTime;
                break;
            case string text when DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed):
                date = parsed;
                break;
            default:
                return string.Empty;
        }

        if (date == DateTime.MinValue)
        {
            return string.Empty;
        }

        if (string.IsNullOrWhiteSpace(format))
        {
            format = GarvorioResources.Global_DateFormat;
        }

        return date.ToString(string.IsNullOrWhiteSpace(format) ? "d" : format, CultureInfo.CurrentCulture);
    }
}
