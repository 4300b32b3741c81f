/*
 * Wraps an inner date picker with a floating label that is lowered whenever Date has a value and
 * raised when Date becomes null. The inner picker's binding context is this control, so bindings
 * declared on it resolve against this control's properties. Date changes drive the label through
 * OnDatePropertyChanged. Focusing and unfocusing both copy the picker's date into Date, and on
 * unfocus the label rises only if Date is still null. As in the other controls, label animation
 * waits until the label has first reported a size.
 */
using Color = Microsoft.Maui.Graphics.Color;

namespace Pelraro.Common.Mobile.Controls;

public partial class MaterialDatePicker : ContentView
{
    public static readonly BindableProperty LabelProperty =
        BindableProperty.Create(
            "Label",
            typeof(string),
            typeof(MaterialDatePicker),
            "",
            propertyChanged: OnLabelChanged,
            defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty FormatProperty =
        BindableProperty.Create(
            "Format",
            typeof(string),
            typeof(MaterialDatePicker),
            "yyyy-MM-dd",
            defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Nullable so the field can be empty: null means no date has been chosen, and after loading,
    /// setting it to null raises the label and fires DateCleared.
    /// </summary>
    public static readonly BindableProperty DateProperty =
        BindableProperty.Create(
            "Date",
            typeof(DateTime?),
            typeof(MaterialDatePicker),
            null,
            BindingMode.TwoWay,
            propertyChanged: OnDatePropertyChanged);

    public static readonly BindableProperty MaximumDateProperty =
        BindableProperty.Create(
            "MaximumDate",
            typeof(DateTime),
            typeof(MaterialDatePicker),
            new DateTime(2100, 12, 31),
            defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Set by the first size change of FieldLabel; Date changes before that point leave the label
    /// alone.
    /// </summary>
    private bool finishedLoading;

    private static void OnLabelChanged(BindableObject bindable, object oldValue, object newValue)
    {

        // Only string values update the label, so a null new value leaves the previous text in
        // place.
        if (bindable is MaterialDatePicker control)
            switch (newValue)
            {
                case string label:
                    control.FieldLabel.Text = label;
                    break;
            }
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public string Format
    {
        get => (string)GetValue(FormatProperty);
        set => SetValue(FormatProperty, value);
    }

    private static void OnDatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not MaterialDatePicker picker) return;
        // Changes that happen before the label's first size change are skipped, and DateCleared is
        // not raised for them; Label_SizeChanged checks Date once to catch up.
        if (!picker.finishedLoading) return;
        if (newValue == null)
        {
            picker.ScaleLabelUp();
            picker.DateCleared?.Invoke(picker, EventArgs.Empty);
        }
        else
        {
            picker.ScaleLabelDown();
        }
    }

    public DateTime? Date
    {
        get => (DateTime?)GetValue(DateProperty);
        set => SetValue(DateProperty, value);
    }

    public DateTime MaximumDate
    {
        get => (DateTime)GetValue(MaximumDateProperty);
        set => SetValue(MaximumDateProperty, value);
    }

    public MaterialDatePicker()
    {
        InitializeComponent();
        InternalDatePicker.BindingContext = this; // This is the key. As internalDP binds to Mat. binding context is set as Mat.
        // The first size change serves as the signal that the label has a width to base its
        // lowered position on.
        FieldLabel.SizeChanged += Label_SizeChanged;
    }

    private void Label_SizeChanged(object sender, EventArgs e)
    {
        if (finishedLoading) return;

        finishedLoading = true;

        // Catches a non-null Date that was set before layout, which OnDatePropertyChanged ignored.
        if (Date.HasValue) ScaleLabelDown();
    }

    public event EventHandler<DateChangedEventArgs> DateSelected;
    public event EventHandler DateCleared;

    private void InternalDatePicker_OnDateSelected(object sender, DateChangedEventArgs e)
    {
        // Re-raises the event with this control as sender, so subscribers see the wrapper rather
        // than the inner picker.
        DateSelected?.Invoke(this, e);
    }

    protected virtual void EntryFocused(object sender, FocusEventArgs e)
    {
        ScaleLabelDown();
        // Copies the picker's current date into this control's DateProperty, so the value is
        // taken even if the user confirms without changing it.
        if (sender is BorderlessDatePicker picker)
            SetValue(DateProperty, picker.Date);
        // Switches to the focused border height; EntryUnfocused restores the unfocused height.
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightFocused;
    }

    protected virtual void EntryUnfocused(object sender, FocusEventArgs e)
    {
        // Copies the date again on leaving, so Date holds the value the picker showed when focus
        // left it.
        if (sender is BorderlessDatePicker picker)
            SetValue(DateProperty, picker.Date);
        // The label rises only when no date was taken; because the copy above runs first, a picker
        // that had a date keeps the label lowered.
        if (!Date.HasValue) ScaleLabelUp();
        bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
    }

    protected virtual void ScaleLabelDown()
    {
        FieldLabel?.ScaleTo(MaterialControlConstants.LabelScale, MaterialControlConstants.AnimationLength, MaterialControlConstants.AnimationEasing);
        // The X offset depends on the label's current width, which is why label animation waits
        // for the first size change.
        var translateValue = MaterialControlHelper.CalculateLabelTranslateX(FieldLabel.Width);
        FieldLabel?.TranslateTo(translateValue, MaterialControlConstants.LabelTranslateY, MaterialControlConstants.AnimationLength);
    }

    protected virtual void ScaleLabelUp()
    {
        // Restores full size and the original position with linear easing, unlike the configured
        // easing used when lowering.
        FieldLabel?.ScaleTo(1, MaterialControlConstants.AnimationLength, Easing.Linear);
        FieldLabel?.TranslateTo(0, 0, MaterialControlConstants.AnimationLength);
    }
}
