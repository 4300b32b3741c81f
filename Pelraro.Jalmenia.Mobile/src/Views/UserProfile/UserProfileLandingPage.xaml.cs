/*
 * Lays out the profile page in code as one scroll view: a feature-locked notice, name, birth date
 * and mailing address rows, a phone list whose rows come from CreatePhoneItemView, an add-phone
 * button, and a limit message with a tappable toll-free number. Birth date, address and their
 * separators all bind to CurrentUser.IsVerified, so they hide together.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Pelraro.Jalmenia.Mobile.ContentBehavior;
using Pelraro.Jalmenia.Mobile.ContentViews;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.resx;

namespace Pelraro.Jalmenia.Mobile.Views.UserProfile
{
	public partial class UserProfileLandingPage : global::Pelraro.Jalmenia.Mobile.Views.BasePages.BaseNavbarPage
	{
		// The page itself and the toll-free number's span, as InitializeComponent names them.
		private global::Pelraro.Jalmenia.Mobile.Views.UserProfile.UserProfileLandingPage Page;
		/// <summary>
		/// The span's own Text is bound as the dial command's parameter, so the number dialed
		/// matches the number shown.
		/// </summary>
		private Span tollFreeCAContactLabel;

		/// <summary>
		/// Builds the profile UI in code; bindings without an explicit source resolve against the
		/// page's BindingContext, so property names must match the view model exactly.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(Page))]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(tollFreeCAContactLabel))]
		private void InitializeComponent()
		{
			var phoneNumberSpan = new Span();
			Page = this;
			tollFreeCAContactLabel = phoneNumberSpan;

			var backButtonBehavior = new BackButtonBehavior();
			backButtonBehavior.SetBinding(BackButtonBehavior.CommandProperty, "BackCommand");
			SetValue(Shell.BackButtonBehaviorProperty, backButtonBehavior);

			var scrollView = new ScrollView();
			var scrollDownIndicatorBehavior = new ScrollDownIndicatorBehavior();
			scrollDownIndicatorBehavior.SetBinding(ScrollDownIndicatorBehavior.IndicatorProperty, new Binding("Indicator", source: this));
			scrollView.Behaviors.Add(scrollDownIndicatorBehavior);

			var pageLayout = new VerticalStackLayout();
			pageLayout.SetValue(VisualElement.StyleProperty, FindStaticResource("VerticalPageLayout"));

			var emailMismatchBorder = new Border();
			emailMismatchBorder.SetValue(VisualElement.StyleProperty, FindStaticResource("BorderContentBox"));
			emailMismatchBorder.SetBinding(VisualElement.IsVisibleProperty, "ShowEmailMismatchMessage");
			var featureLockedView = new FeatureLockedView();
			featureLockedView.SetBinding(VisualElement.IsVisibleProperty, "ShowEmailMismatchMessage");
			featureLockedView.SetBinding(FeatureLockedView.MessageProperty, "FeatureLockedProfileMessage");
			emailMismatchBorder.Content = featureLockedView;
			pageLayout.Children.Add(emailMismatchBorder);

			var nameGrid = new Grid();
			nameGrid.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star));
			var nameCaptionLabel = new Label();
			nameCaptionLabel.SetValue(Grid.ColumnProperty, 0);
			nameCaptionLabel.Text = GarvorioResources.UserProfileLandingPageName_LabelText;
			nameCaptionLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("RegularLabel"));
			nameCaptionLabel.FontSize = 18.0;
			nameCaptionLabel.SetValue(Label.TextColorProperty, FindStaticResource("BlueTextColor"));
			nameCaptionLabel.HorizontalOptions = LayoutOptions.Start;
			nameCaptionLabel.HorizontalTextAlignment = TextAlignment.Start;
			nameGrid.Children.Add(nameCaptionLabel);
			var nameValueLabel = new Label();
			nameValueLabel.SetValue(Grid.ColumnProperty, 1);
			nameValueLabel.SetBinding(Label.TextProperty, "LoginUserAccount.DisplayFullName");
			nameValueLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("RegularLabel"));
			nameValueLabel.FontSize = 18.0;
			nameValueLabel.SetValue(Label.TextColorProperty, FindStaticResource("BlueTextColor"));
			nameValueLabel.HorizontalOptions = LayoutOptions.End;
			nameValueLabel.HorizontalTextAlignment = TextAlignment.End;
			nameGrid.Children.Add(nameValueLabel);
			pageLayout.Children.Add(nameGrid);

			var nameSeparator = new BoxView();
			nameSeparator.HeightRequest = 1.0;
			nameSeparator.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("SeparatorColor"));
			nameSeparator.Margin = new Thickness(0.0);
			pageLayout.Children.Add(nameSeparator);

			var birthDateGrid = new Grid();
			birthDateGrid.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star));
			birthDateGrid.SetBinding(VisualElement.IsVisibleProperty, "CurrentUser.IsVerified");
			var birthDateCaptionLabel = new Label();
			birthDateCaptionLabel.SetValue(Grid.RowProperty, 0);
			birthDateCaptionLabel.Text = GarvorioResources.UserProfileLandingPageDob_LabelText;
			birthDateCaptionLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("RegularLabel"));
			birthDateCaptionLabel.FontSize = 18.0;
			birthDateCaptionLabel.SetValue(Label.TextColorProperty, FindStaticResource("BlueTextColor"));
			birthDateCaptionLabel.HorizontalOptions = LayoutOptions.Start;
			birthDateCaptionLabel.HorizontalTextAlignment = TextAlignment.Start;
			birthDateCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, "CurrentUser.IsVerified");
			birthDateGrid.Children.Add(birthDateCaptionLabel);
			var birthDateValueLabel = new Label();
			birthDateValueLabel.SetValue(Grid.ColumnProperty, 1);
			birthDateValueLabel.SetBinding(Label.TextProperty, new Binding("LoginUserAccount.BirthDate", converter: (IValueConverter)FindStaticResource("NullBirthDateConverter")));
			birthDateValueLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("RegularLabel"));
			birthDateValueLabel.FontSize = 18.0;
			birthDateValueLabel.SetValue(Label.TextColorProperty, FindStaticResource("BlueTextColor"));
			birthDateValueLabel.HorizontalOptions = LayoutOptions.End;
			birthDateValueLabel.HorizontalTextAlignment = TextAlignment.End;
			birthDateValueLabel.SetBinding(VisualElement.IsVisibleProperty, "CurrentUser.IsVerified");
			birthDateGrid.Children.Add(birthDateValueLabel);
			pageLayout.Children.Add(birthDateGrid);

			var birthDateSeparator = new BoxView();
			birthDateSeparator.HeightRequest = 1.0;
			birthDateSeparator.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("SeparatorColor"));
			birthDateSeparator.Margin = new Thickness(0.0);
			birthDateSeparator.SetBinding(VisualElement.IsVisibleProperty, "CurrentUser.IsVerified");
			pageLayout.Children.Add(birthDateSeparator);

			var addressGrid = new Grid();
			addressGrid.SetBinding(VisualElement.IsVisibleProperty, "CurrentUser.IsVerified");
			addressGrid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto));
			addressGrid.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto));
			addressGrid.RowSpacing = 6.0;
			var addressCaptionLabel = new Label();
			addressCaptionLabel.Text = GarvorioResources.UserProfileLandingPageMailingAddress_LabelText;
			addressCaptionLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("RegularLabel"));
			addressCaptionLabel.FontSize = 18.0;
			addressCaptionLabel.SetValue(Label.TextColorProperty, FindStaticResource("BlueTextColor"));
			addressGrid.Children.Add(addressCaptionLabel);
			var addressValueLabel = new Label();
			addressValueLabel.SetValue(Grid.RowProperty, 1);
			addressValueLabel.SetBinding(Label.TextProperty, new Binding("LoginUserAccount.Address.MailingAddress", converter: (IValueConverter)FindStaticResource("NullAddressConverter")));
			addressValueLabel.LineBreakMode = LineBreakMode.WordWrap;
			addressValueLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("RegularLabel"));
			addressValueLabel.FontSize = 18.0;
			addressValueLabel.SetValue(Label.TextColorProperty, FindStaticResource("BlueTextColor"));
			addressGrid.Children.Add(addressValueLabel);
			var editAddressButton = new Button();
			editAddressButton.SetValue(Grid.RowProperty, 2);
			editAddressButton.Text = GarvorioResources.UserProfileLandingPage_EditButtonText;
			editAddressButton.HorizontalOptions = LayoutOptions.Start;
			editAddressButton.VerticalOptions = LayoutOptions.Center;
			editAddressButton.SetValue(VisualElement.StyleProperty, FindStaticResource("OppositeButton"));
			editAddressButton.SetBinding(Button.CommandProperty, "GoToUpdateAddressViewCommand");
			editAddressButton.SetBinding(VisualElement.IsEnabledProperty, "FeatureAvailable");
			addressGrid.Children.Add(editAddressButton);
			var confirmAddressButton = new Button();
			confirmAddressButton.SetValue(Grid.RowProperty, 2);
			confirmAddressButton.SetValue(Grid.ColumnProperty, 1);
			confirmAddressButton.Text = GarvorioResources.UserProfileLandingPage_ConfirmAddressButtonText;
			confirmAddressButton.HorizontalOptions = LayoutOptions.End;
			confirmAddressButton.VerticalOptions = LayoutOptions.Center;
			confirmAddressButton.SetValue(VisualElement.StyleProperty, FindStaticResource("OppositeButton"));
			confirmAddressButton.Padding = new Thickness(10.0);
			confirmAddressButton.SetBinding(Button.CommandProperty, "GoToConfirmAddressViewCommand");
			confirmAddressButton.SetBinding(VisualElement.IsVisibleProperty, "ShowConfirmAddress");
			confirmAddressButton.SetBinding(VisualElement.IsEnabledProperty, "FeatureAvailable");
			addressGrid.Children.Add(confirmAddressButton);
			pageLayout.Children.Add(addressGrid);

			var addressSeparator = new BoxView();
			addressSeparator.HeightRequest = 1.0;
			addressSeparator.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("SeparatorColor"));
			addressSeparator.Margin = new Thickness(0.0);
			addressSeparator.SetBinding(VisualElement.IsVisibleProperty, "CurrentUser.IsVerified");
			pageLayout.Children.Add(addressSeparator);

			var phonesLayout = new VerticalStackLayout();
			phonesLayout.Spacing = 10.0;
			phonesLayout.Margin = new Thickness(0.0, -10.0, 0.0, 0.0);
			phonesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "LoginUserAccount.Phones");
			phonesLayout.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(CreatePhoneItemView));
			pageLayout.Children.Add(phonesLayout);

			var addPhoneButton = new Button();
			addPhoneButton.Margin = new Thickness(0.0, 5.0, 0.0, 0.0);
			addPhoneButton.Text = GarvorioResources.UserProfileAddEditPhone_AddPhoneTitleText;
			addPhoneButton.HorizontalOptions = LayoutOptions.Fill;
			addPhoneButton.SetValue(VisualElement.StyleProperty, FindStaticResource("OppositeButton"));
			addPhoneButton.SetBinding(Button.CommandProperty, "GoToAddPhoneNumberCommand");
			addPhoneButton.SetBinding(VisualElement.IsEnabledProperty, "IsAddPhoneNumberEnabled");
			pageLayout.Children.Add(addPhoneButton);

			var maxPhoneNumberLabel = new Label();
			maxPhoneNumberLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("RegularLabel"));
			maxPhoneNumberLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowMaxPhoneNumberMessage");
			var formattedText = new FormattedString();
			var messageSpan = new Span();
			messageSpan.Text = GarvorioResources.UserProfileAddEditPhone_AddAdditionalNumbersText;
			formattedText.Spans.Add(messageSpan);
			phoneNumberSpan.Text = ContactInfo.TollFreeCAContact;
			phoneNumberSpan.SetValue(Span.TextColorProperty, FindStaticResource("BlueTextColor"));
			var dialTapGesture = new TapGestureRecognizer();
			dialTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "DialPhoneNumberCommand");
			dialTapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Text", source: phoneNumberSpan));
			phoneNumberSpan.GestureRecognizers.Add(dialTapGesture);
			formattedText.Spans.Add(phoneNumberSpan);
			var periodSpan = new Span();
			periodSpan.Text = ".";
			formattedText.Spans.Add(periodSpan);
			maxPhoneNumberLabel.FormattedText = formattedText;
			pageLayout.Children.Add(maxPhoneNumberLabel);

			scrollView.Content = pageLayout;
			SetValue(ContentPage.ContentProperty, scrollView);
		}

		/// <summary>
		/// Page-level resources take precedence; otherwise the application dictionary indexer
		/// throws when the key is absent.
		/// </summary>
		private object FindStaticResource(string key)
		{
			if (Resources.TryGetValue(key, out var value))
				return value;
			return Application.Current.Resources[key];
		}
	}
}
