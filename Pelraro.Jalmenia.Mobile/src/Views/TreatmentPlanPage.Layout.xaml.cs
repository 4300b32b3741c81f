/*
 * Builds the treatment plan page in code: bound message boxes, plan lists, a collapsible history
 * section and contact actions, all inside a scroll view.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Pelraro.Common.Mobile.Controls;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class TreatmentPlanPage : BaseNavbarPage
{
	private void InitializeComponent()
	{
		var pageLayout = new VerticalStackLayout
		{
			Style = FindStyle("VerticalPageLayout")
		};

		var noPlansBorder = new Border
		{
			Style = FindStyle("BorderContentBox"),
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Fill
		};
		noPlansBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(TreatmentPlanViewModel.ShowNoPlansMessage)));
		noPlansBorder.Content = new Label
		{
			Style = FindStyle("RegularLabel"),
			Text = GarvorioResources.TreatmentPlans_NoTreatmentPlansText
		};
		pageLayout.Children.Add(noPlansBorder);

		var preAuthBorder = new Border
		{
			Style = FindStyle("BorderContentBox")
		};
		preAuthBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(TreatmentPlanViewModel.ShowPreAuthMessage)));
		var preAuthLabel = new Label
		{
			Style = FindStyle("RegularLabel")
		};
		preAuthLabel.SetBinding(Label.TextProperty, new Binding(nameof(TreatmentPlanViewModel.PreAuthMessage)));
		preAuthBorder.Content = preAuthLabel;
		pageLayout.Children.Add(preAuthBorder);

		var activePlansLayout = new VerticalStackLayout();
		activePlansLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(TreatmentPlanViewModel.ActiveTreatmentPlans)));
		activePlansLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(TreatmentPlanViewModel.HasTreatmentPlans)));
		activePlansLayout.Spacing = 6;
		BindableLayout.SetItemTemplate(activePlansLayout, new DataTemplate(CreateActivePlanItem));
		pageLayout.Children.Add(activePlansLayout);

		var historyExpander = new Expander();
		historyExpander.SetBinding(Expander.IsExpandedProperty, new Binding(nameof(TreatmentPlanViewModel.HistoryExpanded)));
		historyExpander.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(TreatmentPlanViewModel.HasCompletedTreatmentPlans)));

		var headerBorder = new Border
		{
			Style = FindStyle("BorderContentBox"),
			StrokeShape = new RoundRectangle()
		};
		var headerGrid = new Grid
		{
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			},
			RowSpacing = 6,
			Padding = new Thickness(0),
			Margin = new Thickness(0)
		};
		var headerRow = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star)
			}
		};
		Grid.SetRow(headerRow, 0);

		var recentHistoryLabel = new Label
		{
			Style = FindStyle("BoldLabel")
		};
		recentHistoryLabel.SetDynamicResource(Label.TextColorProperty, "BlueTextColor");
		recentHistoryLabel.Text = GarvorioResources.TreatmentPlans_RecentHistoryLabel;
		Grid.SetColumn(recentHistoryLabel, 0);
		headerRow.Children.Add(recentHistoryLabel);

		var toggleImage = new Image
		{
			Source = ImageSource.FromFile("arrow_bold_dwn"),
			HorizontalOptions = LayoutOptions.End,
			VerticalOptions = LayoutOptions.Center,
			AutomationId = "Image_TreatmentPlanPage_ToggleHistory"
		};
		Grid.SetColumn(toggleImage, 1);
		var expandedTrigger = new DataTrigger(typeof(Image))
		{
			Binding = CreateExpanderStateBinding(),
			Value = "True"
		};
		expandedTrigger.Setters.Add(new Setter
		{
			Property = Image.SourceProperty,
			Value = ImageSource.FromFile("arrow_bold_up")
		});
		toggleImage.Triggers.Add(expandedTrigger);
		headerRow.Children.Add(toggleImage);
		headerGrid.Children.Add(headerRow);

		var separator = new BoxView
		{
			Style = FindStyle("SeparatorPrimaryBoxViewStyle"),
			Margin = new Thickness(0)
		};
		separator.SetBinding(VisualElement.IsVisibleProperty, CreateExpanderStateBinding());
		Grid.SetRow(separator, 1);
		headerGrid.Children.Add(separator);
		headerBorder.Content = headerGrid;
		historyExpander.Header = headerBorder;

		var completedBorder = new Border
		{
			Style = FindStyle("BorderContentBox"),
			Padding = new Thickness(15, 0, 15, 15),
			VerticalOptions = LayoutOptions.Start,
			Margin = new Thickness(0, -2, 0, 0),
			StrokeShape = new RoundRectangle()
		};
		var completedPlansLayout = new VerticalStackLayout();
		completedPlansLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(TreatmentPlanViewModel.CompletedTreatmentPlans)));
		BindableLayout.SetItemTemplate(completedPlansLayout, new DataTemplate(CreateCompletedPlanItem));
		completedBorder.Content = completedPlansLayout;
		historyExpander.Content = completedBorder;
		pageLayout.Children.Add(historyExpander);

		var findProviderButton = new MenuButton();
		findProviderButton.SetValue(MenuButton.ImageProperty, "icon_find_a_provider");
		findProviderButton.SetValue(MenuButton.LabelProperty, GarvorioResources.FindProvider_Title);
		findProviderButton.SetBinding(MenuButton.CommandProperty, new Binding(nameof(TreatmentPlanViewModel.GoToFindProviderCommand)));
		pageLayout.Children.Add(findProviderButton);

		var contactGrid = new Grid();
		var contactBorder = new Border
		{
			Style = FindStyle("BorderContentBox"),
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Fill
		};
		var contactLayout = new VerticalStackLayout
		{
			Style = FindStyle("VerticalContentLayout")
		};
		contactLayout.Children.Add(new Label
		{
			Style = FindStyle("CenteredSubHeadingLabel"),
			Margin = new Thickness(0),
			Text = GarvorioResources.TreatmentPlans_ContactTitle
		});
		contactLayout.Children.Add(new Label
		{
			Style = FindStyle("RegularLabel"),
			HorizontalTextAlignment = TextAlignment.Center,
			Text = GarvorioResources.TreatmentPlans_ContactBodyText
		});
		var contactButton = new Button
		{
			Style = FindStyle("RegularButton"),
			Text = GarvorioResources.TreatmentPlans_ContactButton
		};
		contactButton.SetBinding(Button.CommandProperty, new Binding(nameof(TreatmentPlanViewModel.ButtonGoToContactUsCommand)));
		contactButton.AutomationId = "Button_TreatmentPlanPage_GoToContactUs";
		contactLayout.Children.Add(contactButton);
		contactBorder.Content = contactLayout;
		contactGrid.Children.Add(contactBorder);
		pageLayout.Children.Add(contactGrid);

		Content = new ScrollView
		{
			Content = pageLayout
		};
	}

	private static Binding CreateExpanderStateBinding()
	{
		// Looks up the nearest Expander ancestor, so the arrow image and separator follow its
		// expanded state.
		return new Binding("IsExpanded", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Expander)));
	}

	private Style FindStyle(string key)
	{
		// Page resources win over application ones; a missing key or a non-Style value gives null.
		if (Resources.TryGetValue(key, out var value) || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
		{
			return value as Style;
		}
		return null;
	}
}
