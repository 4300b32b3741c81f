/*
 * A ProgressBar with a bindable TrackColor, transparent by default, which a platform handler
 * applies to the bar's unfilled track.
 */
using Microsoft.Maui.Controls;

namespace Pelraro.Common.Mobile.Controls;

public class CustomProgressBar : ProgressBar
{
    public static readonly BindableProperty TrackColorProperty =
        BindableProperty.Create(
            nameof(TrackColor),
            typeof(Color),
            typeof(CustomProgressBar),
            Colors.Transparent);

    public Color TrackColor
    {
        get => (Color)GetValue(TrackColorProperty);
        set => SetValue(TrackColorProperty, value);
    }
    public CustomProgressBar()
    {
    }
}
