// Stand-in for the CommunityToolkit.Maui package: IsStringNotNullOrWhiteSpaceConverter.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>True when the bound value is a string with at least one non-white-space character.</summary>
public class IsStringNotNullOrWhiteSpaceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => !string.IsNullOrWhiteSpace(value as string);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException($"{nameof(IsStringNotNullOrWhiteSpaceConverter)} converts one way only.");
}
