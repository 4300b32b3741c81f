using System.Globalization;

namespace Pelraro.Jalmenia.Mobile.Converters;

/// <summary>
/// Passes a mailing address through with surrounding whitespace removed; a null, empty or blank
/// address gives an empty string.
/// </summary>
public class NullAddressConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var address = value?.ToString();
        return string.IsNullOrWhiteSpace(address) ? string.Empty : address.Trim();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
