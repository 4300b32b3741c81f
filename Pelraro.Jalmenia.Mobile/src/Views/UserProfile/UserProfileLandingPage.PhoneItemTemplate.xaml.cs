/*
 * Builds, in code, the view for one phone entry on the user profile page: a grid with the phone
 * type, the formatted number, a star for the default phone and edit and delete buttons, followed
 * by a separator line. Plain bindings resolve against the row's own binding context, which is the
 * phone item. Command bindings and the FeatureAvailable binding instead search up the visual tree
 * for the nearest ancestor whose binding context is a UserProfileLandingViewModel. Styles, colors
 * and converters are fetched by key from the application's resources through FindResource.
 */
#nullable disable
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Pelraro.Common.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.UserProfile;

public partial class UserProfileLandingPage : BaseNavbarPage
{
    public UserProfileLandingPage(UserProfileLandingViewModel userProfileLandingViewModel) : base(userProfileLandingViewModel)
    {
        InitializeComponent();
    }

    /// <summary>
    /// One phone row of the list, built anew for each phone.
    /// </summary>
    private object CreatePhoneItemView() => new PhoneItemTemplate().LoadDataTemplate();

    private sealed partial class PhoneItemTemplate
    {
        /// <summary>
        /// Creates a fresh element tree on every call and keeps no state between calls, so rows
        /// never share controls.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var mainStackLayout = new VerticalStackLayout
            {
                Spacing = 10d
            };

            // Rows hold the type label (0), the number (1) and the edit and delete buttons (2).
            // Column 1 holds the star container across rows 0–1 and the delete button in row 2.
            var phoneGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto)
                },
                RowSpacing = 6d
            };
            // The whole grid is hidden unless CurrentUser.IsVerified, read from the row's context,
            // is true. The separator below uses the same binding, so a hidden row leaves no line
            // behind.
            phoneGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("CurrentUser.IsVerified"));

            var phoneTypeLabel = new Label
            {
                Style = (Style)FindResource("RegularLabel"),
                FontSize = 18d,
                TextColor = (Color)FindResource("BlueTextColor"),
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start
            };
            phoneTypeLabel.SetBinding(Label.TextProperty, new Binding("DisplayPhoneType"));
            phoneGrid.Children.Add(phoneTypeLabel);

            var phoneLabel = new Label
            {
                Style = (Style)FindResource("RegularLabel"),
                FontSize = 18d,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = (Color)FindResource("BlueTextColor")
            };
            Grid.SetRow(phoneLabel, 1);
            // The number goes through NullPhoneNumberConverter rather than showing the raw value.
            phoneLabel.SetBinding(Label.TextProperty, new Binding("FormattedPhoneNumberWithExtension",
                converter: (IValueConverter)FindResource("NullPhoneNumberConverter")));
            phoneGrid.Children.Add(phoneLabel);

            // The container carries its own tap recognizer, so a tap on the padding around the
            // star also sets the default. The 40-unit right padding keeps the star away from the
            // grid's right edge.
            var starButtonContainer = new StackLayout
            {
                BackgroundColor = Colors.Transparent,
                Padding = new Thickness(0d, 5d, 40d, 5d),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start
            };
            // Spanning rows 0 and 1 in column 1 places the star beside both the type and number
            // labels.
            Grid.SetRowSpan(starButtonContainer, 2);
            Grid.SetColumn(starButtonContainer, 1);

            var tapGestureRecognizer = new TapGestureRecognizer();
            // Command parameter "." passes the phone item itself, so the view model knows which
            // phone was tapped.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SetDefaultPhoneNumberCommand", source: FindViewModel()));
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            starButtonContainer.GestureRecognizers.Add(tapGestureRecognizer);

            var starButtonStackLayout = new StackLayout();

            // The filled star shows only when DefaultFlag is true; the outline star below is its
            // inverse. Exactly one of the two is visible, and both invoke the same command with
            // the same item.
            var enabledStarButton = new ImageButton
            {
                BackgroundColor = Colors.Transparent,
                HeightRequest = 20d,
                WidthRequest = 20d,
                Source = new FontImageSource
                {
                    FontFamily = "materialicons",
                    Glyph = MaterialIcons.Star,
                    Color = (Color)FindResource("JalmeniaBlueColor")
                },
                Aspect = Aspect.AspectFit
            };
            enabledStarButton.SetBinding(ImageButton.CommandProperty, new Binding("SetDefaultPhoneNumberCommand", source: FindViewModel()));
            enabledStarButton.SetBinding(ImageButton.CommandParameterProperty, new Binding("."));
            enabledStarButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("DefaultFlag"));
            starButtonStackLayout.Children.Add(enabledStarButton);

            var disabledStarButton = new ImageButton
            {
                BackgroundColor = Colors.Transparent,
                HeightRequest = 20d,
                WidthRequest = 20d,
                Source = new FontImageSource
                {
                    FontFamily = "materialicons",
                    Glyph = MaterialIcons.Star_border,
                    Color = (Color)FindResource("JalmeniaBlueColor")
                },
                Aspect = Aspect.AspectFit
            };
            disabledStarButton.SetBinding(ImageButton.CommandProperty, new Binding("SetDefaultPhoneNumberCommand", source: FindViewModel()));
            disabledStarButton.SetBinding(ImageButton.CommandParameterProperty, new Binding("."));
            // InverseBooleanValueConverter flips DefaultFlag, so for DefaultFlag = false this star
            // is visible and the filled one is hidden.
            disabledStarButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("DefaultFlag",
                converter: (IValueConverter)FindResource("InverseBooleanValueConverter")));
            starButtonStackLayout.Children.Add(disabledStarButton);

            starButtonContainer.Children.Add(starButtonStackLayout);
            phoneGrid.Children.Add(starButtonContainer);

            var editButton = new Button
            {
                Text = GarvorioResources.UserProfileLandingPage_EditButtonText,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = (Style)FindResource("OppositeButton")
            };
            Grid.SetRow(editButton, 2);
            editButton.SetBinding(Button.CommandProperty, new Binding("GoToUpdatePhoneNumberCommand", source: FindViewModel()));
            editButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            // Enablement follows FeatureAvailable on the page's view model, not on the item, so
            // all rows enable or disable together.
            editButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("FeatureAvailable", source: FindViewModel()));
            phoneGrid.Children.Add(editButton);

            var deleteButton = new Button
            {
                Text = GarvorioResources.UserProfileLandingPage_DeleteButtonText,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Style = (Style)FindResource("OppositeButton")
            };
            Grid.SetRow(deleteButton, 2);
            Grid.SetColumn(deleteButton, 1);
            deleteButton.SetBinding(Button.CommandProperty, new Binding("GoToDeletePhoneNumberCommand", source: FindViewModel()));
            deleteButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            deleteButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("FeatureAvailable", source: FindViewModel()));
            // The delete button is hidden for the default phone, because DefaultFlag = true
            // becomes IsVisible = false.
            deleteButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("DefaultFlag",
                converter: (IValueConverter)FindResource("InverseBooleanValueConverter")));
            phoneGrid.Children.Add(deleteButton);

            mainStackLayout.Children.Add(phoneGrid);

            var separatorBoxView = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = (Color)FindResource("SeparatorColor"),
                Margin = new Thickness(0d)
            };
            separatorBoxView.SetBinding(VisualElement.IsVisibleProperty, new Binding("CurrentUser.IsVerified"));
            mainStackLayout.Children.Add(separatorBoxView);

            return mainStackLayout;
        }

        /// <summary>
        /// Returns a new source on each call. FindAncestorBindingContext walks up from the bound
        /// element to the first ancestor whose BindingContext is a UserProfileLandingViewModel.
        /// Until the row is attached under such an ancestor, these bindings have nothing to
        /// resolve.
        /// </summary>
        private static RelativeBindingSource FindViewModel()
        {
            return new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(UserProfileLandingViewModel));
        }

        /// <summary>
        /// Returns null when there is no current application or the key is absent. The callers'
        /// casts then yield a null style, color or converter, and a null converter means the value
        /// is bound unchanged. A value found under the key but of another type makes the caller's
        /// cast throw.
        /// </summary>
        private static object FindResource(string key)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
                return value;
            return null;
        }
    }
}
