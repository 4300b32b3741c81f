using System.Globalization;

namespace Pelraro.Jalmenia.Mobile.Converters;

/// <summary>
/// Passes a formatted phone number through trimmed; a null, empty or blank number gives an empty
/// string so the label shows nothing rather than a stale or whitespace value.
/// </summary>
public class NullPhoneNumberConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var phoneNumber = value?.ToString();
        return string.IsNullOrWhiteSpace(phoneNumber) ? string.Empty : phoneNumber.Trim();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
