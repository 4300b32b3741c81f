/*
 * Builds in code the card that the home page shows for each required action. The constructor first
 * runs InitializeComponent so the named layouts exist, then gives them their item templates, then
 * calls SetUpHomePage. Each card is bound to one ActionItem for its colours, texts and visibility.
 * Its action button and remove label reach commands on DetailHomeViewModel through an ancestor
 * lookup and pass the item itself as the parameter. Styles and the converter are fetched once per
 * card through GetStaticResource, while text colours use dynamic resources.
 */
using CommunityToolkit.Maui.Layouts;
using CommunityToolkit.Mvvm.DependencyInjection;
using Pelraro.Jalmenia.Mobile.Services;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
using Pelraro.Jalmenia.Mobile.Controls;
using Pelraro.Jalmenia.Mobile.resx;
using Microsoft.Maui.Controls.Shapes;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class DetailHomePage : BaseNavbarPage
{
    public override bool ShowToolbar => false;

    public override bool ShowLogo => true;

    public DetailHomePage(DetailHomeViewModel detailHomeViewModel) : base(detailHomeViewModel)
    {
        // RequiredActionsLayout and ClaimsCarousel are only assigned by InitializeComponent, so
        // the template setup below must come after it.
        InitializeComponent();
        // The required actions' cards, with the button that takes the action and the option to
        // remove it.
        BindableLayout.SetItemTemplate(RequiredActionsLayout, LoadDataTemplate());
        // The claims' cards, whose tap opens the claim.
        ClaimsCarousel.ItemTemplate = new DataTemplate(CreateClaimCarouselCard);
        SetUpHomePage();
    }

    /// <summary>
    /// Looks in the page's own dictionary first and falls back to the application's dictionary. A
    /// key found in neither makes the application dictionary's indexer throw, and a value of the
    /// wrong type makes the caller's cast throw.
    /// </summary>
    private object GetStaticResource(string key) =>
        Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

    /// <summary>
    /// The factory runs once for every card the layout creates. Bindings without an explicit source
    /// resolve against that card's BindingContext, which is its ActionItem.
    /// </summary>
    private DataTemplate LoadDataTemplate() => new DataTemplate(() =>
    {
        // Create a border with a grid inside to encapsulate everything
        var border = new Border()
        {
            StrokeShape = new Rectangle(),
            Padding = new Thickness(15)
        };
        border.SetBinding(VisualElement.BackgroundColorProperty, new Binding(nameof(ActionItem.BackgroundColor)));
        // The stroke shares ForegroundColor with the button background and the remove text, so one
        // colour pair themes the whole card.
        border.SetBinding(Border.StrokeProperty, new Binding(nameof(ActionItem.ForegroundColor)));

        // Row 0 holds the icon and header, row 1 the body across all three columns, and row 2 the
        // action button (columns 0–1) and the remove label (column 2). The star column takes the
        // width left over by the two auto columns.
        var grid = new Grid { RowSpacing = 15, ColumnSpacing = 5 };
        // Rows
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        // Columns
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var iconImage = new Image
        {
            HeightRequest = 20,
            WidthRequest = 20
        };
        Grid.SetRow(iconImage, 0);
        Grid.SetColumn(iconImage, 0);
        iconImage.SetBinding(Image.SourceProperty, new Binding(nameof(ActionItem.Icon)));
        grid.Add(iconImage);

        var header = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            Style = (Style)GetStaticResource("BoldLabel")
        };
        Grid.SetRow(header, 0);
        Grid.SetColumn(header, 1);
        // Spanning into column 2 lets the title use the width above the remove label.
        Grid.SetColumnSpan(header, 2);
        // A dynamic resource updates when the resource changes, unlike the styles, which are
        // looked up once here.
        header.SetDynamicResource(Label.TextColorProperty, "DarkGreyTextColor");
        header.SetBinding(Label.TextProperty, new Binding(nameof(ActionItem.ActionTitle)));
        grid.Add(header);

        var bodyLayout = new VerticalStackLayout();
        Grid.SetRow(bodyLayout, 1);
        Grid.SetColumn(bodyLayout, 0);
        Grid.SetColumnSpan(bodyLayout, 3);

        var firstParagraph = new Label
        {
            Style = (Style)GetStaticResource("RegularLabel")
        };
        firstParagraph.SetDynamicResource(Label.TextColorProperty, "DarkGreyTextColor");
        firstParagraph.SetBinding(Label.TextProperty, new Binding(nameof(ActionItem.ActionDetails)));
        // Caps the paragraph at the stack's current width, and the binding follows that width when
        // it changes.
        firstParagraph.SetBinding(VisualElement.MaximumWidthRequestProperty, new Binding(nameof(VerticalStackLayout.Width), source: bodyLayout));
        bodyLayout.Add(firstParagraph);

        var firstParaGraphList = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            Style = (Style)GetStaticResource("BoldLabel")
        };
        firstParaGraphList.SetDynamicResource(Label.TextColorProperty, "DarkGreyTextColor");
        firstParaGraphList.SetBinding(Label.TextProperty, new Binding(nameof(ActionItem.SecondParagraphTitle)));
        // The title and second paragraph share the same flag, so both disappear together and the
        // stack does not lay them out.
        firstParaGraphList.SetBinding(IsVisibleProperty, new Binding(nameof(ActionItem.HasSecondParagraph)));
        // The top margin separates the second block from the first only while it is visible.
        firstParaGraphList.Margin = new Thickness(0, 15, 0, 0);
        firstParaGraphList.SetBinding(VisualElement.MaximumWidthRequestProperty, new Binding(nameof(VerticalStackLayout.Width), source: bodyLayout));
        bodyLayout.Children.Add(firstParaGraphList);

        var secondParagraph = new Label
        {
            Style = (Style)GetStaticResource("RegularLabel")
        };
        secondParagraph.SetDynamicResource(Label.TextColorProperty, "DarkGreyTextColor");
        secondParagraph.SetBinding(Label.TextProperty, new Binding(nameof(ActionItem.SecondParagraphDetails)));
        secondParagraph.SetBinding(IsVisibleProperty, new Binding(nameof(ActionItem.HasSecondParagraph)));
        secondParagraph.SetBinding(VisualElement.MaximumWidthRequestProperty, new Binding(nameof(VerticalStackLayout.Width), source: bodyLayout));
        bodyLayout.Children.Add(secondParagraph);

        grid.Children.Add(bodyLayout);

        // Button and remove text
        var button = new Button
        {
            Style = (Style)GetStaticResource("SmallButton")
        };
        Grid.SetRow(button, 2);
        Grid.SetColumn(button, 0);
        Grid.SetColumnSpan(button, 2);
        button.SetBinding(VisualElement.BackgroundColorProperty, new Binding(nameof(ActionItem.ForegroundColor)));
        button.SetBinding(Button.TextProperty, new Binding(nameof(ActionItem.ActionButtonText)));
        // The card's own context is an ActionItem, so the command is found on the first ancestor
        // whose BindingContext is a DetailHomeViewModel. The command therefore resolves only after
        // the card is attached under the page.
        button.SetBinding(Button.CommandProperty,
            new Binding(
                path: nameof(DetailHomeViewModel.GoToActionCommand),
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DetailHomeViewModel))));
        // "." passes the ActionItem itself to the command.
        button.SetBinding(Button.CommandParameterProperty, new Binding("."));
        // Visibility follows ActionPath through the converter resource, not the button text.
        button.SetBinding(IsVisibleProperty, new Binding(nameof(ActionItem.ActionPath), converter: (IValueConverter)GetStaticResource("IsStringNotNullOrWhiteSpaceConverter")));
        grid.Add(button);

        // A tappable Label serves as the remove control, with fixed localized text rather than
        // bound text.
        var removeButton = new Label
        {
            HorizontalTextAlignment = TextAlignment.End,
            Style = (Style)GetStaticResource("RegularLabel"),
            Text = GarvorioResources.Dashboard_RightToElect_RemoveButtonText
        };
        Grid.SetRow(removeButton, 2);
        Grid.SetColumn(removeButton, 2);
        removeButton.SetBinding(IsVisibleProperty, new Binding(nameof(ActionItem.RemoveOptionVisible)));
        removeButton.SetBinding(Label.TextColorProperty, new Binding(nameof(ActionItem.ForegroundColor)));
        var removeButtonTapGestureRecognizer = new TapGestureRecognizer();
        // Uses the same ancestor lookup as the action button, here for RemoveRequiredActionCommand
        // with the item as parameter.
        removeButtonTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
            new Binding(
                path: nameof(DetailHomeViewModel.RemoveRequiredActionCommand),
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DetailHomeViewModel))));
        removeButtonTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        removeButton.GestureRecognizers.Add(removeButtonTapGestureRecognizer);
        grid.Add(removeButton);

        border.Content = grid;

        // The border is the template's root, so each card gets its own border, grid and bindings.
        return border;
    });
}
