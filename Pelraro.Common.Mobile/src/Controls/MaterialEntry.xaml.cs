/*
 * Wraps an inner entry (MEEntry) and a label (MELabel) into a field whose label sits inside it
 * while it is empty and floats up once it has focus or non-blank text. Focus, text and completion
 * from the inner entry move the label and the underline, and are re-raised as this control's own
 * events with the control as sender. Label moves caused by text changes are held back until the
 * label's first size change, since the float offset is computed from the label's width; that first
 * size change then places the label for any text already there.
 */
namespace Pelraro.Common.Mobile.Controls;

/// <summary>
/// An entry whose placeholder floats above the text once the field has focus or text, with an
/// underline that thickens while focused.
/// </summary>
public partial class MaterialEntry : ContentView
{
    public static readonly BindableProperty PlaceholderProperty =
        BindableProperty.Create("Placeholder", typeof(string), typeof(MaterialEntry), string.Empty, BindingMode.OneWay);

    /// <summary>
    /// Two-way, so what is typed flows back to a bound view model property.
    /// </summary>
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create("Text", typeof(string), typeof(MaterialEntry), string.Empty, BindingMode.TwoWay);

    public static readonly BindableProperty IsPasswordProperty =
        BindableProperty.Create("IsPassword", typeof(bool), typeof(MaterialEntry), false, BindingMode.OneWay);

    public static readonly BindableProperty MaxLengthProperty =
        BindableProperty.Create("MaxLength", typeof(int), typeof(MaterialEntry), -1, BindingMode.OneWay);

    public static readonly BindableProperty KeyboardProperty =
        BindableProperty.Create("Keyboard", typeof(Keyboard), typeof(MaterialEntry), Keyboard.Default, BindingMode.OneWay);

    /// <summary>
    /// False until the label's first SizeChanged; until then text changes do not move the label,
    /// because its width, which sets the float offset, has not been measured.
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

    public bool IsPassword
    {
        get => (bool)GetValue(IsPasswordProperty);
        set => SetValue(IsPasswordProperty, value);
    }

    public int MaxLength
    {
        get => (int)GetValue(MaxLengthProperty);
        set => SetValue(MaxLengthProperty, value);
    }

    public Keyboard Keyboard
    {
        get => (Keyboard)GetValue(KeyboardProperty);
        set => SetValue(KeyboardProperty, value);
    }

    public event EventHandler<FocusEventArgs> EntryFocused;

    public event EventHandler<FocusEventArgs> EntryUnfocused;

    public event EventHandler<EventArgs> EntryCompleted;

    public event EventHandler<TextChangedEventArgs> TextChanged;

    public MaterialEntry()
    {
        InitializeComponent();
        MELabel.SizeChanged += Label_SizeChanged;
        // The underline starts thin; only focus thickens it.
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
    }

    private void Label_SizeChanged(object sender, EventArgs e)
    {
        // Only the first size change counts; later ones never move the label.
        if (finishedLoading) return;
        finishedLoading = true;
        if (!string.IsNullOrWhiteSpace(MEEntry.Text)) ScaleLabelDown();
    }

    protected virtual void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (finishedLoading)
        {
            // Blank means null, empty or whitespace only, so a text of just spaces sends the label
            // back inside the field.
            if (string.IsNullOrWhiteSpace(MEEntry?.Text))
                ScaleLabelUp();
            else
                ScaleLabelDown();
        }
        // Raised whether or not loading has finished, so subscribers see every change.
        TextChanged?.Invoke(this, e);
    }

    protected virtual void OnEntryFocused(object sender, FocusEventArgs e)
    {
        // Focus floats the label even over an empty field, so the label and what is typed never
        // overlap.
        ScaleLabelDown();
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightFocused;
        EntryFocused?.Invoke(this, e);
    }

    protected virtual void OnEntryUnfocused(object sender, FocusEventArgs e)
    {
        // Leaving the field keeps the label floated while it holds non-blank text.
        if (string.IsNullOrWhiteSpace(MEEntry.Text)) ScaleLabelUp();
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
        EntryUnfocused?.Invoke(this, e);
    }

    private void OnEntryCompleted(object sender, EventArgs e) => EntryCompleted?.Invoke(this, e);

    protected virtual void ScaleLabelDown()
    {
        // Shrinks to LabelScale and shifts by an X offset from the label's width and the fixed
        // LabelTranslateY; the animations are started and not awaited, so a later call can begin
        // while these still run.
        MELabel?.ScaleTo(MaterialControlConstants.LabelScale, MaterialControlConstants.AnimationLength, MaterialControlConstants.AnimationEasing);
        var translateValue = MaterialControlHelper.CalculateLabelTranslateX(MELabel.Width);
        MELabel?.TranslateTo(translateValue, MaterialControlConstants.LabelTranslateY, MaterialControlConstants.AnimationLength);
    }

    protected virtual void ScaleLabelUp()
    {
        MELabel?.ScaleTo(1, MaterialControlConstants.AnimationLength, Easing.Linear);
        MELabel?.TranslateTo(0, 0, MaterialControlConstants.AnimationLength);
    }

    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e) => MEEntry.Focus();
}
