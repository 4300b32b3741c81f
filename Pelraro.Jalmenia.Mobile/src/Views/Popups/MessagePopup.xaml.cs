/*
 * Shows a message popup whose title and body come from two bindable properties, Title and Text. It
 * dismisses itself when tapped, so callers only set the two values and display it.
 */
using CommunityToolkit.Maui.Views;
using Pelraro.Jalmenia.Mobile.Extensions.Factories;

namespace Pelraro.Jalmenia.Mobile.Views.Popups;

public partial class MessagePopup : Popup, IJalmeniaPopup
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(
        nameof(Title),
        typeof(string),
        typeof(MessagePopup));

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public static readonly BindableProperty TextProperty = BindableProperty.Create(
        nameof(Text),
        typeof(string),
        typeof(MessagePopup));

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public MessagePopup()
    {
        InitializeComponent();
        
        // Pointing the binding context at the popup itself lets bindings in its markup read Title
        // and Text directly.
        BindingContext = this;
    }

    /// <summary>
    /// Any tap closes the popup. The method is async void because it must match the event-handler
    /// signature.
    /// </summary>
    private async void Popup_OnTapped(object? sender, EventArgs e)
    {
        await CloseAsync();
    }
}
