namespace Pelraro.Jalmenia.Mobile.ContentViews;

/// <summary>
/// Tells the user that a feature is locked for their account, with the page's own message.
/// </summary>
public partial class FeatureLockedView : ContentView
{
    public static readonly BindableProperty MessageProperty =
        BindableProperty.Create(nameof(Message), typeof(string), typeof(FeatureLockedView));

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public FeatureLockedView()
    {
        InitializeComponent();
    }
}
