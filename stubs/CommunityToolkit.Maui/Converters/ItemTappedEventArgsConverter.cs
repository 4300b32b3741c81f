// Stand-in for the CommunityToolkit.Maui package: ItemTappedEventArgsConverter.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>
/// Takes a ListView's <see cref="ItemTappedEventArgs"/> and gives the tapped item, so an
/// EventToCommandBehavior on ItemTapped can hand the item to its command.
/// </summary>
public class ItemTappedEventArgsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value switch
        {
            null => null,
            ItemTappedEventArgs args => args.Item,
            _ => throw new ArgumentException($"Expected {nameof(ItemTappedEventArgs)}, got {value.GetType().Name}.", nameof(value)),
        };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException($"{nameof(ItemTappedEventArgsConverter)} converts one way only.");
}
