// Stand-in for the CommunityToolkit.Maui package: IntToBoolConverter.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>
/// Zero becomes false and any other whole number true (a count badge shows only when there is
/// something to count); back, true becomes 1 and false 0. A null value counts as zero.
/// </summary>
public class IntToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value switch
        {
            null => false,
            int i => i != 0,
            _ => System.Convert.ToInt64(value, culture ?? CultureInfo.InvariantCulture) != 0,
        };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => value is bool b && b ? 1 : 0;
}
