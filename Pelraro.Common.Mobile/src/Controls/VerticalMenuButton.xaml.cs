/*
 * Exposes Label, Image and Command as bindable properties, each copied into the tile's label,
 * image or tap recognizer as soon as it changes.
 */
using System.Windows.Input;

namespace Pelraro.Common.Mobile.Controls;

/// <summary>
/// A menu tile with its image above its caption; a tap runs its Command.
/// </summary>
public partial class VerticalMenuButton : ContentView
{
	/// <summary>
	/// The change callback does not run for the default value, so the label keeps its XAML text
	/// until Label is set.
	/// </summary>
	public static readonly BindableProperty LabelProperty =
			BindableProperty.Create(nameof(Label), typeof(string), typeof(VerticalMenuButton), "",
				propertyChanged: (bindable, oldValue, newValue) => ((VerticalMenuButton)bindable).ButtonLabel.Text = newValue as string);

	public string Label
	{
		get => (string)GetValue(LabelProperty);
		set => SetValue(LabelProperty, value);
	}

	/// <summary>
	/// Null clears the recognizer's command, so taps then run no command.
	/// </summary>
	public static readonly BindableProperty CommandProperty =
			BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(VerticalMenuButton), null,
				propertyChanged: (bindable, oldValue, newValue) => ((VerticalMenuButton)bindable).TapGestureRecognizer.Command = newValue as ICommand);

	public ICommand Command
	{
		get => (ICommand)GetValue(CommandProperty);
		set => SetValue(CommandProperty, value);
	}

	/// <summary>
	/// The string converts implicitly to an image source, read as a file name or a URI.
	/// </summary>
	public static readonly BindableProperty ImageProperty =
			BindableProperty.Create(nameof(Image), typeof(string), typeof(VerticalMenuButton), "",
				propertyChanged: (bindable, oldValue, newValue) => ((VerticalMenuButton)bindable).ButtonImage.Source = newValue as string);

	public string Image
	{
		get => (string)GetValue(ImageProperty);
		set => SetValue(ImageProperty, value);
	}

	public VerticalMenuButton()
	{
		InitializeComponent();
	}
}
