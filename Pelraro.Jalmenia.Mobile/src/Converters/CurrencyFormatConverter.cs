using System.Globalization;

namespace Pelraro.Jalmenia.Mobile.Converters;

/// <summary>
/// Formats an amount as currency ("C") in the current culture: decimal, double and the other
/// number types directly, a string after parsing it as a number ("25.5" gives "$25.50" in en-CA).
/// Null or a blank string gives an empty string; text that is not a number is returned unchanged.
/// </summary>
public class CurrencyFormatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        switch (value)
        {
            case null:
                return string.Empty;
            case decimal or double or float or int or long:
                return ((IFormattable)value).ToString("C", CultureInfo.CurrentCulture);
            case string text when string.IsNullOrWhiteSpace(text):
                return string.Empty;
            case string text:
                // Read as invariant text ("25.50") first; a value already in the user's currency
                // format is read back with the current culture.
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount)
                    || decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out amount))
                {
                    return amount.ToString("C", CultureInfo.CurrentCulture);
                }

                return text;
            default:
                return value.ToString();
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
