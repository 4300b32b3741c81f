/*
 * Shows a nullable time under a label that rests inside the field while no time is set and floats
 * above it once a time is chosen or the picker has focus. The label follows the Time property as
 * it changes, but only after the label's first size change; that first change places it for a time
 * already set at load.
 */
namespace Pelraro.Common.Mobile.Controls;

/// <summary>
/// The time counterpart of MaterialDatePicker: a borderless time picker under a label that moves
/// up once a time is chosen.
/// </summary>
public partial class MaterialTimePicker : ContentView
{
    public static readonly BindableProperty LabelProperty =
        BindableProperty.Create(
            "Label",
            typeof(string),
            typeof(MaterialTimePicker),
            "",
            propertyChanged: OnLabelChanged,
            defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Two-way and nullable: null means no time chosen and keeps the label inside the field.
    /// </summary>
    public static readonly BindableProperty TimeProperty =
        BindableProperty.Create(
            "Time",
            typeof(TimeSpan?),
            typeof(MaterialTimePicker),
            null,
            BindingMode.TwoWay,
            propertyChanged: OnTimePropertyChanged);

    private bool finishedLoading;

    private static void OnLabelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // A null or non-string value fails the pattern, so the shown text then keeps its previous
        // value.
        if (bindable is MaterialTimePicker control && newValue is string label)
            control.FieldLabel.Text = label;
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    private static void OnTimePropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Before loading has finished, Label_SizeChanged places the label instead.
        if (bindable is not MaterialTimePicker picker || !picker.finishedLoading) return;
        if (newValue == null)
            picker.ScaleLabelUp();
        else
            picker.ScaleLabelDown();
    }

    public TimeSpan? Time
    {
        get => (TimeSpan?)GetValue(TimeProperty);
        set => SetValue(TimeProperty, value);
    }

    public MaterialTimePicker()
    {
        InitializeComponent();
        // The inner picker binds to this control's properties, so its binding context is this
        // control and not the page's.
        InternalTimePicker.BindingContext = this;
        // The label's first size change ends loading; until then its width, which the float offset
        // uses, has not been measured.
        FieldLabel.SizeChanged += Label_SizeChanged;
    }

    private void Label_SizeChanged(object sender, EventArgs e)
    {
        if (finishedLoading) return;

        finishedLoading = true;

        if (Time.HasValue) ScaleLabelDown();
    }

    protected virtual void EntryFocused(object sender, FocusEventArgs e)
    {
        ScaleLabelDown();
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightFocused;
    }

    protected virtual void EntryUnfocused(object sender, FocusEventArgs e)
    {
        // Keeps the label floated while a time is set, even after focus leaves.
        if (!Time.HasValue) ScaleLabelUp();
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
    }

    protected virtual void ScaleLabelDown()
    {
        FieldLabel?.ScaleTo(MaterialControlConstants.LabelScale, MaterialControlConstants.AnimationLength, MaterialControlConstants.AnimationEasing);
        var translateValue = MaterialControlHelper.CalculateLabelTranslateX(FieldLabel.Width);
        FieldLabel?.TranslateTo(translateValue, MaterialControlConstants.LabelTranslateY, MaterialControlConstants.AnimationLength);
    }

    protected virtual void ScaleLabelUp()
    {
        // Back to full size and no offset, with linear easing instead of the float easing.
        FieldLabel?.ScaleTo(1, MaterialControlConstants.AnimationLength, Easing.Linear);
        FieldLabel?.TranslateTo(0, 0, MaterialControlConstants.AnimationLength);
    }
}
