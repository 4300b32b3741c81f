/*
 * An Android handler for CustomProgressBar that keeps every standard progress-bar mapping and adds
 * one for TrackColor. That mapping tints the native bar's background track with the single chosen
 * color.
 */
using Android.Content.Res;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Common.Mobile.Platforms;

public class CustomProgressBarHandler : ProgressBarHandler
{
    public static readonly IPropertyMapper<CustomProgressBar, CustomProgressBarHandler> Mapper =
        new PropertyMapper<CustomProgressBar, CustomProgressBarHandler>(ProgressBarHandler.Mapper)
        {
            [nameof(CustomProgressBar.TrackColor)] = MapTrackColor
        };

    public CustomProgressBarHandler() : base(Mapper)
    {
    }

    private static void MapTrackColor(CustomProgressBarHandler handler, CustomProgressBar progressBar)
    {
        // Skipped until the native view exists, because the tint is set directly on it.
        if (handler.PlatformView != null)
        {
            handler.PlatformView.ProgressBackgroundTintList = ColorStateList.ValueOf(progressBar.TrackColor.ToPlatform());
        }
    }
}
