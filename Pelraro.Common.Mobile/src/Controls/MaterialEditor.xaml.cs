/*
 * Wraps an inner text input with a floating label that lowers when the input is focused or holds
 * non-blank text, and rises when it is blank and loses focus. A long placeholder switches the
 * label to tail truncation while it is lowered and back to word wrapping when it is raised.
 * Text-driven label changes wait until the label has first reported a size, because the lowered
 * position depends on its width. Of the focus events, only unfocus is forwarded to subscribers.
 */
using Color = Microsoft.Maui.Graphics.Color;

namespace Pelraro.Common.Mobile.Controls;

public partial class MaterialEditor : ContentView
{
    /// <summary>
    /// Placeholders longer than this get special line-break handling: a 41-character placeholder is
    /// tail-truncated when lowered, while one of exactly 40 characters keeps its current mode.
    /// </summary>
    private const int PlaceHolderTruncateLength = 40;
    public static readonly BindableProperty PlaceholderProperty =
        BindableProperty.Create(
            "Placeholder",
            typeof(string),
            typeof(MaterialEntry),
            string.Empty,
            BindingMode.OneWay);

    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(
            "Text",
            typeof(string),
            typeof(MaterialEntry),
            string.Empty,
            BindingMode.TwoWay);

    public static readonly BindableProperty MaxLengthProperty =
        BindableProperty.Create(
            "MaxLength",
            typeof(int),
            typeof(MaterialEntry),
            -1,
            BindingMode.OneWay);

    /// <summary>
    /// Set by the first size change of MELabel; until then, TextChanging leaves the label alone.
    /// </summary>
    private bool finishedLoading;

    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public int MaxLength
    {
        get => (int)GetValue(MaxLengthProperty);
        set => SetValue(MaxLengthProperty, value);
    }

    public event EventHandler<FocusEventArgs> EntryUnfocused;

    /// <summary>
    ///     Initializes a new instance of the <see cref="MaterialEditor" /> class.
    /// </summary>
    public MaterialEditor()
    {
        InitializeComponent();
        MELabel.SizeChanged += Label_SizeChanged;
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
    }

    private void Label_SizeChanged(object sender, EventArgs e)
    {
        if (finishedLoading) return;
        finishedLoading = true;
        // Text present before layout was skipped by TextChanging, so the label is lowered here if
        // MEEntry already holds text.
        if (!string.IsNullOrWhiteSpace(MEEntry.Text)) ScaleLabelDown();
    }

    protected virtual void TextChanging(object sender, TextChangedEventArgs e)
    {
        if (!finishedLoading) return;
        // Whitespace-only text counts as empty and raises the label.
        if (string.IsNullOrWhiteSpace(MEEntry?.Text))
            ScaleLabelUp();
        else
            ScaleLabelDown();
    }

    protected virtual void EntryFocused(object sender, FocusEventArgs e)
    {
        // Focus lowers the label even when the input is empty; OnEntryUnfocused raises it again
        // only for blank text.
        ScaleLabelDown();
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightFocused;
    }

    protected virtual void OnEntryUnfocused(object sender, FocusEventArgs e)
    {
        if (string.IsNullOrWhiteSpace(MEEntry.Text)) ScaleLabelUp();
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
        EntryUnfocused?.Invoke(this, e);
    }

    protected virtual void ScaleLabelDown()
    {
        // The line-break mode is changed before the animation starts, so a long placeholder shows
        // truncated throughout the move down.
        if (!string.IsNullOrWhiteSpace(Placeholder) && Placeholder.Length > PlaceHolderTruncateLength)
            MELabel.LineBreakMode = LineBreakMode.TailTruncation;

        MELabel?.ScaleTo(MaterialControlConstants.LabelScale, MaterialControlConstants.AnimationLength, MaterialControlConstants.AnimationEasing);
        // The X offset comes from the label's current width, which is why text-driven animation
        // waits for the first size change.
        var translateValue = MaterialControlHelper.CalculateLabelTranslateX(MELabel.Width);
        MELabel?.TranslateTo(translateValue, MaterialControlConstants.LabelTranslateY, MaterialControlConstants.AnimationLength);
    }

    protected virtual void ScaleLabelUp()
    {
        // Restores word wrapping so a long placeholder can again span several lines at full size.
        if (!string.IsNullOrWhiteSpace(Placeholder) && Placeholder.Length > PlaceHolderTruncateLength)
            MELabel.LineBreakMode = LineBreakMode.WordWrap;

        // Returns to full size and the original position with linear easing, unlike the configured
        // easing used when lowering.
        MELabel?.ScaleTo(1, MaterialControlConstants.AnimationLength, Easing.Linear);
        MELabel?.TranslateTo(0, 0, MaterialControlConstants.AnimationLength);
    }
}
