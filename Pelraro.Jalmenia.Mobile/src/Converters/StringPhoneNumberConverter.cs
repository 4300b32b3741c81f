using System.Globalization;

namespace Pelraro.Jalmenia.Mobile.Converters;

/// <summary>
/// Shows a 10-digit phone number as (123) 456-7890, whether it arrives as bare digits or with
/// spaces, dashes, dots or brackets (555-555-0100). Anything else is returned unchanged; null
/// gives an empty string.
/// </summary>
public class StringPhoneNumberConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var phoneNumber = value?.ToString();
        if (string.IsNullOrWhiteSpace(phoneNumber))
        {
            return string.Empty;
        }

        // Only separators may surround the digits; letters or an extension leave the text as is.
        if (phoneNumber.Any(c => !char.IsDigit(c) && " -.()".IndexOf(c) < 0))
        {
            return phoneNumber;
        }

        var digits = new string(phoneNumber.Where(char.IsDigit).ToArray());
        if (digits.Length != 10)
        {
            return phoneNumber;
        }

        return $"({digits.Substring(0, 3)}) {digits.Substring(3, 3)}-{digits.Substring(6)}";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
