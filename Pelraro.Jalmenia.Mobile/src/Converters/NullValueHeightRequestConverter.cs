using System.Globalization;

namespace Pelraro.Jalmenia.Mobile.Converters;

/// <summary>
/// Collapses a row whose bound value is missing: null or a blank string gives a HeightRequest of
/// 0; any other value gives the height in ConverterParameter, or -1 (size to content) without one.
/// </summary>
public class NullValueHeightRequestConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || (value is string text && string.IsNullOrWhiteSpace(text)))
        {
            return 0d;
        }

        switch (parameter)
        {
            case double height:
                return height;
            case int height:
                return (double)height;
            case string height when double.TryParse(height, NumberStyles.Float, CultureInfo.InvariantCulture, out var parsed):
                return parsed;
            default:
                return -1d;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
