/*
 * A tappable menu entry whose bindable properties copy their values into named child elements: a
 * label, an optional sub-label, an image and a tap gesture recognizer. Each property's changed
 * callback writes straight into its child, so the children show only values set after the
 * constructor has built them. Tap subscribers attach to the recognizer itself, not to this view.
 */
using System.Windows.Input;

namespace Pelraro.Common.Mobile.Controls;

public partial class MenuButton : ContentView
{
	#region Event Handlers

	/// <summary>
	/// Handlers go directly onto the recognizer's Tapped event, so each tap raises them as well as
	/// any bound Command.
	/// </summary>
	public event EventHandler<TappedEventArgs> Clicked
	{
		add => TapGestureRecognizer.Tapped += value;
		remove => TapGestureRecognizer.Tapped -= value;
	}

	#endregion

	#region Bindable Properties

	public static readonly BindableProperty LabelProperty =
			BindableProperty.Create(
				propertyName: "Label",
				returnType: typeof(string),
				declaringType: typeof(MenuButton),
				defaultValue: "",
				propertyChanged: OnLabelChanged
			);
	public string Label
	{
		get { return (string)GetValue(LabelProperty); }
		set {
			SetValue(LabelProperty, value);
		}
	}

	/// <summary>
	/// A null new value is not a string, so the label keeps its previous text.
	/// </summary>
	private static void OnLabelChanged(BindableObject bindable, object oldValue, object newValue)
	{
		var menuButton = bindable as MenuButton;
		if (menuButton != null)
		{
			string newLabel = newValue as string;
			if (newLabel != null)
			{
				menuButton.ButtonLabel.Text = newLabel;
			}
		}
	}

	public static readonly BindableProperty SubLabelProperty =
			BindableProperty.Create(
				propertyName: "SubLabel",
				returnType: typeof(string),
				declaringType: typeof(MenuButton),
				defaultValue: "",
				propertyChanged: OnSubLabelChanged
			);
	public string SubLabel
	{
		get { return (string)GetValue(SubLabelProperty); }
		set {
			SetValue(SubLabelProperty, value);
		}
	}

	private static void OnSubLabelChanged(BindableObject bindable, object oldValue, object newValue)
	{
		// Null fails the string pattern and leaves the old text and visibility in place; only an
		// empty string clears and hides the sub-label.
		if (bindable is MenuButton menuButton && newValue is string subLabel)
		{
			if (!string.IsNullOrEmpty(subLabel))
			{
				menuButton.ButtonSubLabel.Text = subLabel;
				menuButton.ButtonSubLabel.IsVisible = true;
			}
			else
			{
				menuButton.ButtonSubLabel.Text = subLabel;
				menuButton.ButtonSubLabel.IsVisible = false;
			}
		}
	}

	public static readonly BindableProperty CommandProperty =
			BindableProperty.Create(
				propertyName: "Command",
				returnType: typeof(ICommand),
				declaringType: typeof(MenuButton),
				defaultValue: null,
				propertyChanged: OnCommandChanged
			);

	public ICommand Command
	{
		get { return (ICommand)GetValue(CommandProperty); }
		set { SetValue(CommandProperty, value); }
	}
	private static void OnCommandChanged(BindableObject bindable, object oldValue, object newValue)
	{
		var menuButton = bindable as MenuButton;
		if (menuButton != null)
		{
			// Setting Command to null fails this pattern, so the recognizer keeps its previous
			// command.
			if (newValue is ICommand newCommand)
				menuButton.TapGestureRecognizer.Command = newCommand;
		}
	}

	public static readonly BindableProperty ImageProperty =
			BindableProperty.Create(
				propertyName: "Image",
				returnType: typeof(string),
				declaringType: typeof(MenuButton),
				defaultValue: "",
				propertyChanged: OnImageChanged
			);
	public string Image
	{
		get { return (string)GetValue(ImageProperty); }
		set
		{
			SetValue(ImageProperty, value);
		}
	}

	private static void OnImageChanged(BindableObject bindable, object oldValue, object newValue)
	{
		var menuButton = bindable as MenuButton;
		if (menuButton != null)
		{
			string image = newValue as string;
			// The string converts implicitly to an ImageSource; a null value keeps the current
			// image.
			if (image is not null)
			{
				menuButton.ButtonImage.Source = image;
			}
		}
	}

	#endregion
	
	public MenuButton()
	{
		// Builds the named children that every changed callback writes into.
		InitializeComponent();
	}
}
