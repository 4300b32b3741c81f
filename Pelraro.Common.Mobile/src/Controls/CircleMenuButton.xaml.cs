/*
 * Wraps a circular image button and a label in one reusable view. It exposes bindable Label,
 * Command and Image properties, and their change callbacks copy each new value into the child
 * controls ButtonLabel and CircleButton.
 */
using System.Windows.Input;

namespace Pelraro.Common.Mobile.Controls;

public partial class CircleMenuButton : ContentView
{
    /// <summary>
    /// The default is an empty string, and MAUI raises propertyChanged only when the value really
    /// changes, so the label text is first set when a different string arrives.
    /// </summary>
    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(CircleMenuButton),
        defaultValue: String.Empty, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnLabelChanged);

    private static void OnLabelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // A null value fails the type test and is ignored, so the inner label keeps its previous
        // text.
        if (bindable is CircleMenuButton button && newValue is string label)
        {
            button.ButtonLabel.Text = label;
        }
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CircleMenuButton),
        defaultValue: null, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnCommandChanged);

    private static void OnCommandChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // A null command is likewise not passed on, so the button keeps the command it already
        // had.
        if (bindable is CircleMenuButton button && newValue is ICommand command)
        {
            button.CircleButton.Command = command;
        }
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(string), typeof(CircleMenuButton),
        defaultValue: String.Empty, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnImageChanged);

    private static void OnImageChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is CircleMenuButton button && newValue is string image)
        {
            // Each new image also resets the button's requested size to 60 by 60.
            button.CircleButton.Source = image;
            button.CircleButton.WidthRequest = 60;
            button.CircleButton.HeightRequest = 60;
        }
    }

    public string Image
    {
        get => (string)GetValue(ImageProperty);
        set => SetValue(ImageProperty, value);
    }

    public CircleMenuButton()
    {
        InitializeComponent();
    }
}
