// Stand-in for the CommunityToolkit.Maui package: the start-up hook MauiProgram calls.
namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    /// <summary>
    /// The real package registers platform handlers here. Every control of this stand-in works
    /// without a handler (popups are tracked in <see cref="Views.Popup.OpenPopups"/>), so there
    /// is nothing to register; the call stays so MauiProgram reads as it does on a phone.
    /// </summary>
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder)
    {
        ArgumentNullException.ThrowIfNull(builder);
        return builder;
    }
}
