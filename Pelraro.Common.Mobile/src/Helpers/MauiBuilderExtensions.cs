using Microsoft.Maui.Handlers;
using Pelraro.Common.Mobile.Controls;
using Microsoft.Maui.Hosting;
#if ANDROID
using Pelraro.Common.Mobile.Platforms;
using Android.Content.Res;
#endif

namespace Pelraro.Common.Mobile.Helpers;

public static class MauiBuilderExtensions
{
    public static MauiAppBuilder RegisterCommonHandlers(this MauiAppBuilder builder)
    {
        EntryHandler.Mapper.AppendToMapping("Borderless",
            (handler, view) =>
            {
#if ANDROID
                if (view is BorderlessEntry)
                {
                    handler.PlatformView.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
                    handler.PlatformView.EmojiCompatEnabled = false;
                }
#endif
            });

        PickerHandler.Mapper.AppendToMapping("Borderless",
            (handler, view) =>
            {
#if ANDROID
                if (view is BorderlessPicker)
                {
                    handler.PlatformView.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
                }
#endif
            });

        DatePickerHandler.Mapper.AppendToMapping("Borderless",
            (handler, view) =>
            {
#if ANDROID
                if (view is BorderlessDatePicker)
                {
                    handler.PlatformView.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
                }
#endif
            });

        TimePickerHandler.Mapper.AppendToMapping("Borderless",
            (handler, view) =>
            {
#if ANDROID
                if (view is BorderlessTimePicker)
                {
                    handler.PlatformView.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
                }
#endif
            });

        EditorHandler.Mapper.AppendToMapping("Borderless",
            (handler, view) =>
            {
#if ANDROID
                if (view is BorderlessEditor)
                {
                    handler.PlatformView.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
                }
#endif
            });
        builder.ConfigureMauiHandlers(handlers =>
        {
#if ANDROID
            handlers.AddHandler<CustomProgressBar, CustomProgressBarHandler>();
#endif
      });

        return builder;
    }
}
