// Stand-in for the CommunityToolkit.Maui package: InvertedBoolConverter.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>Turns true into false and false into true, both ways. A non-bool counts as false.</summary>
public class InvertedBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => !(value is bool b && b);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => !(value is bool b && b);
}
