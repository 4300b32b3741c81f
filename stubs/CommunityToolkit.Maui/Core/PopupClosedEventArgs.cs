// Stand-in for the CommunityToolkit.Maui package: the arguments of Popup.Closed.
namespace CommunityToolkit.Maui.Core;

public class PopupClosedEventArgs : EventArgs
{
    public PopupClosedEventArgs(object result, bool wasDismissedByTappingOutsideOfPopup)
    {
        Result = result;
        WasDismissedByTappingOutsideOfPopup = wasDismissedByTappingOutsideOfPopup;
    }

    /// <summary>The value the popup was closed with (null when dismissed).</summary>
    public object Result { get; }

    /// <summary>True when a tap outside the card closed the popup.</summary>
    public bool WasDismissedByTappingOutsideOfPopup { get; }
}
