/*
 * Implements a material-style picker: an inner Picker (MPPicker) with a floating label (MPLabel),
 * a bottom border and an expand icon. The label floats, scaling down and moving aside, when the
 * picker gains focus or holds a selection, and returns to its resting place when the picker loses
 * focus with nothing selected. The finishedLoading flag ignores selection changes until the
 * label's first size change, when the label has a width to compute its offset from. Bindable
 * properties expose the items, display path, selection, title and icon visibility.
 */
using System.Collections;
using Color = Microsoft.Maui.Graphics.Color;

namespace Pelraro.Common.Mobile.Controls;

public partial class MaterialPicker : ContentView
{
    /// <summary>
    /// Set once, on the first label SizeChanged. Until then OnSelectedIndexChanged drops every
    /// change, and Label_SizeChanged applies any initial selection itself.
    /// </summary>
    private bool finishedLoading = false;

    public MaterialPicker()
    {
        InitializeComponent();

        MPLabel.SizeChanged += Label_SizeChanged;
        BackgroundColor = Color.FromRgb(238, 238, 238);
        // Starts in the unfocused thickness. EntryFocused and EntryUnfocused switch between the
        // two heights.
        this.bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
    }

    /// <summary>
    /// Acts only on the first size change. A selection already present then floats the label,
    /// because ScaleLabelDown needs MPLabel.Width for its X offset.
    /// </summary>
    private void Label_SizeChanged(object sender, EventArgs e)
    {
        if (finishedLoading)
            return;

        finishedLoading = true;
        if (MPPicker.SelectedItem != null)
            ScaleLabelDown();
    }

    /// <summary>
    /// Only string values are forwarded, so setting the path to null leaves the picker's previous
    /// ItemDisplayBinding in place.
    /// </summary>
    static void ItemDisplayBindingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is MaterialPicker materialPicker && newValue is string newValString)
        {
            materialPicker.OnItemDisplayBindingChanged(newValString);
        }
    }

    /// <summary>
    /// The default List&lt;string&gt; is created once at registration and shared by every instance
    /// that never sets ItemsSource.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty
        = BindableProperty.Create(
            nameof(ItemsSource),
            typeof(IEnumerable),
            typeof(MaterialPicker),
            new List<string>(),
            BindingMode.OneWay
        );

    public static readonly BindableProperty ItemDisplayBindingPathProperty
        = BindableProperty.Create(
            nameof(ItemDisplayBindingPath),
            typeof(string),
            typeof(MaterialPicker),
            default(string),
            BindingMode.OneWay,
            propertyChanged: ItemDisplayBindingPropertyChanged
        );

    public static readonly BindableProperty SelectedItemProperty
        = BindableProperty.Create(
            nameof(SelectedItem),
            typeof(object),
            typeof(MaterialPicker),
            default(object),
            BindingMode.TwoWay
        );

    public static readonly BindableProperty TitleProperty
        = BindableProperty.Create(
            nameof(Title),
            typeof(string),
            typeof(MaterialPicker),
            string.Empty,
            BindingMode.OneWay
        );

    /// <summary>
    /// The callback runs only on a change of value. While the property keeps its default of true,
    /// ExpandIcon keeps whatever visibility the XAML gave it.
    /// </summary>
    public static readonly BindableProperty IsIconVisibleProperty
        = BindableProperty.Create(
            nameof(IsIconVisible),
            typeof(bool),
            typeof(MaterialPicker),
            true,
            BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                if (bindable is MaterialPicker materialPicker)
                    materialPicker.UpdateIconVisibility();
            }
        );

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public string ItemDisplayBindingPath
    {
        get => (string)GetValue(ItemDisplayBindingPathProperty);
        set => SetValue(ItemDisplayBindingPathProperty, value);
    }

    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public bool IsIconVisible
    {
        get => (bool)GetValue(IsIconVisibleProperty);
        set => SetValue(IsIconVisibleProperty, value);
    }

    /// <summary>
    /// The path is evaluated against each item. For example, "Name" makes the picker show item.Name
    /// for every entry.
    /// </summary>
    public void OnItemDisplayBindingChanged(string bindingPath)
    {
        this.MPPicker.ItemDisplayBinding = new Binding(bindingPath);
    }

    public event EventHandler<EventArgs> SelectedIndexChanged;

    /// <summary>
    /// Changes before finishedLoading are swallowed entirely, including the public
    /// SelectedIndexChanged event, so subscribers miss selections made before the label's first
    /// layout.
    /// </summary>
    private void OnSelectedIndexChanged(object? sender, EventArgs e)
    {
        if (!this.finishedLoading)
            return;

        if (this.MPPicker.SelectedItem != null)
        {
            ScaleLabelDown();
        }
        else
            ScaleLabelUp();

        SelectedIndexChanged?.Invoke(this, e);
    }

    protected virtual void EntryFocused(object sender, FocusEventArgs e)
    {
        ScaleLabelDown();

        this.bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightFocused;
    }

    protected virtual void EntryUnfocused(object sender, FocusEventArgs e)
    {
        // With an item selected, the label stays floated after focus leaves.
        if (this.MPPicker.SelectedItem == null)
            ScaleLabelUp();

        this.bottomBorder.HeightRequest = MaterialControlConstants.BottomBorderHeightUnfocused;
    }

    protected virtual void ScaleLabelDown()
    {
        this.MPLabel?.ScaleTo(MaterialControlConstants.LabelScale, length: MaterialControlConstants.AnimationLength, MaterialControlConstants.AnimationEasing);
        // The X offset depends on the label's current width, so it is recomputed on every call.
        var translateValue = MaterialControlHelper.CalculateLabelTranslateX(MPLabel.Width);
        this.MPLabel?.TranslateTo(translateValue, MaterialControlConstants.LabelTranslateY, length: MaterialControlConstants.AnimationLength);
    }

    protected virtual void ScaleLabelUp()
    {
        // Undoes ScaleLabelDown, restoring scale 1 and zero translation, but with linear easing
        // instead of the float easing.
        this.MPLabel?.ScaleTo(1, length: MaterialControlConstants.AnimationLength, Easing.Linear);
        this.MPLabel?.TranslateTo(0, 0, length: MaterialControlConstants.AnimationLength);
    }

    private void Image_Tapped(object sender, TappedEventArgs e)
    {
        // Hands focus to the inner picker, so tapping the icon behaves like tapping the picker.
        this.MPPicker.Focus();
    }

    private void UpdateIconVisibility()
    {
        this.ExpandIcon.IsVisible = IsIconVisible;
    }
}
