namespace Pelraro.Jalmenia.Mobile.ContentViews;

/// <summary>
/// Shows an HTML text to be read through; IsRead turns true once the reader has scrolled to its
/// end.
/// </summary>
public partial class ContentWebView : ContentView
{
    public static readonly BindableProperty HtmlContentProperty = BindableProperty.Create(
        nameof(HtmlContent), typeof(string), typeof(ContentWebView),
        propertyChanged: (bindable, oldValue, newValue) => ((ContentWebView)bindable).ContentLabel.Text = newValue as string);

    public static readonly BindableProperty IsReadProperty = BindableProperty.Create(
        nameof(IsRead), typeof(bool), typeof(ContentWebView), false, BindingMode.OneWayToSource);

    public string HtmlContent
    {
        get => (string)GetValue(HtmlContentProperty);
        set => SetValue(HtmlContentProperty, value);
    }

    public bool IsRead
    {
        get => (bool)GetValue(IsReadProperty);
        set => SetValue(IsReadProperty, value);
    }

    public ContentWebView()
    {
        InitializeComponent();
        // A text that fits without scrolling is read as soon as it is shown.
        ContentScrollView.SizeChanged += (s, e) =>
        {
            if (ContentScrollView.Height > 0 && ContentScrollView.ContentSize.Height <= ContentScrollView.Height)
                IsRead = true;
        };
    }

    private void OnScrolled(object sender, ScrolledEventArgs e)
    {
        if (e.ScrollY >= ContentScrollView.ContentSize.Height - ContentScrollView.Height)
            IsRead = true;
    }
}
