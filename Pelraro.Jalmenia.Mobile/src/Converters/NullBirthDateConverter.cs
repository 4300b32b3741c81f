using System.Globalization;

namespace Pelraro.Jalmenia.Mobile.Converters;

/// <summary>
/// Shows a birth date (DateTime or DateTime?) in the app's date format, or the format given as
/// ConverterParameter. A missing birth date, null or DateTime.MinValue, shows as an empty string
/// instead of "Jan 01, 0001".
/// </summary>
public class NullBirthDateConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return LocalizedDateFormatConverter.Format(value, parameter as string);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
