using System.Globalization;

namespace Pelraro.Jalmenia.Mobile.Converters;

/// <summary>
/// Wraps an HTML string in an HtmlWebViewSource for a WebView's Source; null gives a source with
/// empty HTML, so the WebView shows a blank page until the content arrives.
/// </summary>
public class StringHtmlWebViewSourceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return new HtmlWebViewSource { Html = value?.ToString() ?? string.Empty };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
