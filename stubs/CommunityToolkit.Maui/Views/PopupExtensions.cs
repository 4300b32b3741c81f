// Stand-in for the CommunityToolkit.Maui package: showing a Popup from a page.
namespace CommunityToolkit.Maui.Views;

public static class PopupExtensions
{
    /// <summary>Shows <paramref name="popup"/> over <paramref name="page"/> without waiting for it to close.</summary>
    public static void ShowPopup(this Page page, Popup popup)
        => _ = ShowPopupAsync(page, popup);

    /// <summary>
    /// Shows <paramref name="popup"/> over <paramref name="page"/>; completes with the result the
    /// popup is closed with (null when dismissed by a tap outside it).
    /// </summary>
    public static Task<object> ShowPopupAsync(this Page page, Popup popup, CancellationToken token = default)
    {
        ArgumentNullException.ThrowIfNull(page);
        ArgumentNullException.ThrowIfNull(popup);
        return popup.Show(page, token);
    }
}
