using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// One card of the home page's actions: what the user is asked to do, the page that does it
/// (ActionPath, a route) and the notification it came from.
/// </summary>
public class ActionItem
{
    public Notification Notification { get; set; }

    public string ActionTitle { get; set; }

    public string ActionDetails { get; set; }

    public string ActionButtonText { get; set; }

    public string ActionPath { get; set; }

    public string Icon { get; set; }

    public Color BackgroundColor { get; set; } = Colors.White;

    public Color ForegroundColor { get; set; }

    public string SecondParagraphTitle { get; set; }

    public string SecondParagraphDetails { get; set; }

    public bool HasSecondParagraph => !string.IsNullOrEmpty(SecondParagraphTitle);

    public bool RemoveOptionVisible { get; set; }

    // The list cards show the title and details as label and sub-label.
    public string Label => ActionTitle;

    public string SubLabel => ActionDetails;
}
