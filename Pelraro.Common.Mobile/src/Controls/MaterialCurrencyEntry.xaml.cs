/*
 * Wraps an inner entry with a floating label that moves to a smaller, shifted position when the
 * entry gains focus or holds non-blank text, and moves back when the entry is blank and loses
 * focus. Lowering the label also shows MDLabel and sets CurrencyShown; raising it hides MDLabel
 * and clears the flag. The focus, unfocus and text-change handlers update the label and the bottom
 * border height, then forward their arguments to this control's own events with the wrapper as
 * sender. Text-driven label changes wait until the label has first reported a size, because the
 * lowered position is computed from its width.
 */
using Color = Microsoft.Maui.Graphics.Color;
using Math = System.Math;

namespace Pelraro.Common.Mobile.Controls;

public partial class MaterialCurrencyEntry : ContentView
{
    public static readonly BindableProperty PlaceholderProperty =
        BindableProperty.Create(
            "Placeholder",
            typeof(string),
            typeof(MaterialCurrencyEntry),
            string.Empty,
            BindingMode.OneWay);

    /// <summary>
    /// Backing store for CurrencyShown; ScaleLabelDown sets it true and ScaleLabelUp sets it false,
    /// so it mirrors the label's lowered state.
    /// </summary>
    private bool _currencyShown;

    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(
            "Text",
            typeof(string),
            typeof(MaterialCurrencyEntry),
            string.Empty,
            BindingMode.TwoWay);

    public static readonly BindableProperty IsPasswordProperty =
        BindableProperty.Create(
            "IsPassword",
            typeof(bool),
            typeof(MaterialCurrencyEntry),
            false,
            BindingMode.OneWay);

    public static readonly BindableProperty MaxLengthProperty =
        BindableProperty.Create(
            "MaxLength",
            typeof(int),
            typeof(MaterialCurrencyEntry),
            -1,
            BindingMode.OneWay);

    public static readonly BindableProperty KeyboardProperty =
        BindableProperty.Create(
            "Keyboard",
            typeof(Keyboard),
            typeof(MaterialCurrencyEntry),
            Keyboard.Default,
            BindingMode.OneWay);

    public static readonly BindableProperty MaxWholeDigitsProperty =
        BindableProperty.Create(
            "MaxWholeDigits",
            typeof(int),
            typeof(MaterialCurrencyEntry),
            4,
            BindingMode.OneWay);

    /// <summary>
    /// Set by the first size change of MELabel; until then, text changes leave the label alone
    /// because its width is not yet known.
    /// </summary>
    private bool finishedLoading;

    /// <summary>
    /// Written only by the two scale methods, not by the entry itself, so reading it tells whether
    /// the label is currently lowered.
    /// </summary>
    public bool CurrencyShown
    {
        get => _currencyShown;
        set
        {
            _currencyShown = value;
            OnPropertyChanged("_currencyShown");
        }
    }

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

    public int MaxWholeDigits
    {
        get => (int)GetValue(MaxWholeDigitsProperty);
        set => SetValue(MaxWholeDigitsProperty, value);
    }

    public event EventHandler<FocusEventArgs> EntryFocused;

    public event EventHandler<FocusEventArgs> EntryUnfocused;

    public event EventHandler<EventArgs> EntryCompleted;
    public event EventHandler<TextChangedEventArgs> TextChanged;

    /// <summary>
    ///     Initializes a new instance of the <see cref="MaterialCurrencyEntry" /> class.
    /// </summary>
    public MaterialCurrencyEntry()
    {
        InitializeComponent();
        // The first size change serves as the signal that layout has given the label a real width.
        MELabel.SizeChanged += Label_SizeChanged;
        // Starts with the unfocused border height; the focus handlers switch between the focused
        // and unfocused heights.
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
    }

    private void Label_SizeChanged(object sender, EventArgs e)
    {
        // Only the first size change matters; later resizes return here without doing anything.
        if (finishedLoading) return;
        finishedLoading = true;
        // Text that arrived before layout was skipped by OnTextChanged, so the label is lowered
        // here if the entry already holds text.
        if (!string.IsNullOrWhiteSpace(MCEntry.Text)) ScaleLabelDown();
    }


    protected virtual void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        // Before loading finishes, neither the animation nor the TextChanged event runs, so
        // subscribers miss changes made during that time.
        if (!finishedLoading) return;
        // Whitespace-only text counts as empty, so text made only of spaces raises the label just
        // like an empty entry.
        if (string.IsNullOrWhiteSpace(MCEntry?.Text))
            ScaleLabelUp();
        else
            ScaleLabelDown();
        TextChanged?.Invoke(this, e);
    }

    protected virtual void OnEntryFocused(object sender, FocusEventArgs e)
    {
        // Focus lowers the label even when the entry is empty; OnEntryUnfocused raises it again
        // only if the text is blank.
        ScaleLabelDown();
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightFocused;
        EntryFocused?.Invoke(this, e);
    }

    protected virtual void OnEntryUnfocused(object sender, FocusEventArgs e)
    {
        if (string.IsNullOrWhiteSpace(MCEntry.Text)) ScaleLabelUp();
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
        EntryUnfocused?.Invoke(this, e);
    }

    protected virtual void ScaleLabelDown()
    {
        MELabel?.ScaleTo(MaterialControlConstants.LabelScale, MaterialControlConstants.AnimationLength, MaterialControlConstants.AnimationEasing);
        // The X offset is derived from the label's current width, which is why the text handler
        // waits for the first size change.
        var translateValue = MaterialControlHelper.CalculateLabelTranslateX(MELabel.Width);
        MELabel?.TranslateTo(translateValue, MaterialControlConstants.LabelTranslateY, MaterialControlConstants.AnimationLength);
        CurrencyShown = true;
        if (MDLabel != null) MDLabel.IsVisible = true;
    }

    protected virtual void ScaleLabelUp()
    {
        // Returns the label to full size and its original position with linear easing, unlike the
        // configured easing used when lowering.
        MELabel?.ScaleTo(1, MaterialControlConstants.AnimationLength, Easing.Linear);
        MELabel?.TranslateTo(0, 0, MaterialControlConstants.AnimationLength);
        CurrencyShown = false;
        if (MDLabel != null) MDLabel.IsVisible = false;
    }

    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        // Only moves focus to MCEntry; any label and border changes then come from the focus
        // handling rather than from this method.
        MCEntry.Focus();
    }
}
