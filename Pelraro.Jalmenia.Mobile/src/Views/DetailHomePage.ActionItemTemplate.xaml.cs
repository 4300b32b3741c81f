/*
 * Builds a page bound to a DetailHomeViewModel and a code-built template that lays out one action
 * item as a bordered card with a title, details text and a button. Styles come from page resources
 * first, then application resources. The button runs the ancestor view model's GoToActionCommand
 * with the item as parameter.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
namespace Pelraro.Jalmenia.Mobile.Views;
public partial class DetailHomePage : BaseNavbarPage
{
	public DetailHomePage(DetailHomeViewModel detailHomeViewModel)
	{
		InitializeComponent();
		BindingContext = detailHomeViewModel;
	}

	/// <summary>
	/// Each template use runs the lambda again, building a fresh control tree; a missing style key
	/// leaves that Style null.
	/// </summary>
	private DataTemplate CreateActionItemTemplate()
	{
		return new DataTemplate(() =>
		{
			var titleLabel = new Label
			{
				Style = (Style)FindResource("BoldLabel"),
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.Center
			};
			// A dynamic resource keeps the color following BlueTextColor if it is replaced at
			// runtime.
			titleLabel.SetDynamicResource(Label.TextColorProperty, "BlueTextColor");
			titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(ActionItem.ActionTitle)));

			var detailsLabel = new Label
			{
				Style = (Style)FindResource("RegularLabel"),
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.Center
			};
			detailsLabel.SetBinding(Label.TextProperty, new Binding(nameof(ActionItem.ActionDetails)));

			var actionButton = new Button
			{
				Style = (Style)FindResource("SmallButton"),
				HorizontalOptions = LayoutOptions.Center
			};
			actionButton.SetBinding(Button.TextProperty, new Binding(nameof(ActionItem.ActionButtonText)));
			// The item's context is its ActionItem, so the command is found on the nearest
			// ancestor whose BindingContext is a DetailHomeViewModel.
			actionButton.SetBinding(Button.CommandProperty, new Binding(
				"GoToActionCommand",
				source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DetailHomeViewModel))));
			// "." passes the whole ActionItem to the command.
			actionButton.SetBinding(Button.CommandParameterProperty, new Binding("."));

			var contentLayout = new VerticalStackLayout
			{
				Style = (Style)FindResource("VerticalDataFieldLayout")
			};
			contentLayout.Children.Add(titleLabel);
			contentLayout.Children.Add(detailsLabel);
			contentLayout.Children.Add(actionButton);

			return new Border
			{
				Style = (Style)FindResource("BorderContentBox"),
				Content = contentLayout
			};
		});
	}

	/// <summary>
	/// Page keys shadow application keys of the same name.
	/// </summary>
	private object FindResource(string key)
	{
		if (Resources != null && Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		return null;
	}
}
