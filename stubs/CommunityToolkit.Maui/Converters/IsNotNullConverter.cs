// Stand-in for the CommunityToolkit.Maui package: IsNotNullConverter.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>True when the bound value is not null.</summary>
public class IsNotNullConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is not null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException($"{nameof(IsNotNullConverter)} converts one way only.");
}
