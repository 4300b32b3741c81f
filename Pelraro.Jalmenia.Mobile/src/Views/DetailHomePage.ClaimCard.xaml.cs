/*
 * Builds, in code, a tappable claim card: a colored strip above a three-row grid showing the claim
 * number, a primary or secondary star, the decision status and the accident date. Every data
 * binding except the tap command resolves against the card's inherited binding context, which must
 * expose a Claim object. The tap command comes from the nearest ancestor whose binding context is
 * a DetailHomeViewModel. Colors, styles and converters are looked up by key through FindResource,
 * page resources first and then application resources.
 */
using CommunityToolkit.Maui.Core;
using System;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Microsoft.Maui.Controls;
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Pelraro.Common.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.resx;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class DetailHomePage : BasePages.BaseNavbarPage
{
    /// <summary>
    /// Returns a new, unshared view on each call, so one card can be made per displayed item and
    /// each binds to its own context.
    /// </summary>
    private View CreateClaimCarouselCard()
    {
        var cardTap = new TapGestureRecognizer();
        // A relative source is needed because the card's own context is the item, not the page
        // view model that holds the command.
        cardTap.SetBinding(TapGestureRecognizer.CommandProperty,
            new Binding("ClaimCarouselCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DetailHomeViewModel))));
        // The item's Claim object itself is passed to the command, not the whole binding context.
        cardTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Claim"));

        // Fills the stack width at a fixed height of 10, giving a colored band at the top of the
        // card.
        var separator = new BoxView
        {
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill,
            HeightRequest = 10,
            Color = (Color)FindResource("LightBlueColor")
        };

        var claimTitleSpan = new Span
        {
            Style = (Style)FindResource("BoldLabel"),
            FontSize = 18,
            TextColor = (Color)FindResource("JalmeniaBlueColor"),
            Text = GarvorioResources.Dashboard_ClaimText
        };
        var claimNumberSpan = new Span
        {
            Style = (Style)FindResource("BoldLabel"),
            FontSize = 18,
            TextColor = (Color)FindResource("JalmeniaBlueColor")
        };
        claimNumberSpan.SetBinding(Span.TextProperty, new Binding("Claim.ClaimNumber"));

        // The static title span and the bound number span are joined in one label so they read as
        // a single line.
        var claimLabel = new Label
        {
            FormattedText = new FormattedString { Spans = { claimTitleSpan, claimNumberSpan } }
        };
        // The label spans both star-sized columns, while the stars sit in column 1 of the same row
        // and are aligned to the end, so they overlap the right end of the title line.
        Grid.SetRow(claimLabel, 0);
        Grid.SetColumnSpan(claimLabel, 2);

        var primaryStar = new Image
        {
            HorizontalOptions = LayoutOptions.End,
            Source = new FontImageSource
            {
                FontFamily = "materialicons",
                Glyph = MaterialIcons.Star,
                Color = (Color)FindResource("BlueTextColor")
            },
            HeightRequest = 25,
            WidthRequest = 25
        };
        Grid.SetRow(primaryStar, 0);
        // The primary and secondary stars share one grid cell. The second uses the inverse
        // converter on the same flag, so exactly one of the two stars is visible for a given
        // boolean.
        primaryStar.SetBinding(VisualElement.IsVisibleProperty, new Binding("Claim.IsPrimaryClaim"));
        Grid.SetColumn(primaryStar, 1);

        var secondaryStar = new Image
        {
            Source = new FontImageSource
            {
                FontFamily = "materialicons",
                Glyph = MaterialIcons.Star_border,
                Color = (Color)FindResource("BlueTextColor")
            },
            HorizontalOptions = LayoutOptions.End,
            HeightRequest = 25,
            WidthRequest = 25
        };
        Grid.SetRow(secondaryStar, 0);
        secondaryStar.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Claim.IsPrimaryClaim", converter: (IValueConverter)FindResource("InverseBooleanValueConverter")));
        Grid.SetColumn(secondaryStar, 1);

        var statusTitleSpan = new Span
        {
            Style = (Style)FindResource("MediumExplanatoryText"),
            FontAttributes = FontAttributes.Bold,
            Text = GarvorioResources.Dashboard_StatusText
        };
        var statusValueSpan = new Span
        {
            Style = (Style)FindResource("MediumExplanatoryText"),
            FontAttributes = FontAttributes.Bold
        };
        statusValueSpan.SetBinding(Span.TextProperty, new Binding("Claim.Decision"));

        var statusLabel = new Label();
        Grid.SetRow(statusLabel, 1);
        Grid.SetColumnSpan(statusLabel, 2);
        // Visibility is driven by the Decision value through the NullValueBoolConverter resource,
        // so the status row can be hidden without affecting the other rows.
        statusLabel.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Claim.Decision", converter: (IValueConverter)FindResource("NullValueBoolConverter")));
        statusLabel.FormattedText = new FormattedString { Spans = { statusTitleSpan, statusValueSpan } };

        var accidentTitleSpan = new Span
        {
            Style = (Style)FindResource("MediumExplanatoryText"),
            FontAttributes = FontAttributes.Bold,
            Text = GarvorioResources.Dashboard_DateOfAccidentText
        };
        var accidentDateSpan = new Span
        {
            Style = (Style)FindResource("MediumExplanatoryText"),
            FontAttributes = FontAttributes.Bold
        };
        // Formats the date as the full month name, the day without a leading zero, and a
        // four-digit year.
        accidentDateSpan.SetBinding(Span.TextProperty, new Binding("Claim.AccidentDate", stringFormat: "{0:MMMM d, yyyy}"));

        var accidentLabel = new Label
        {
            FormattedText = new FormattedString { Spans = { accidentTitleSpan, accidentDateSpan } }
        };
        Grid.SetRow(accidentLabel, 2);
        Grid.SetColumnSpan(accidentLabel, 2);

        // Three auto-height rows hold the title, status and date. The two equal columns exist only
        // so the star can claim the right half of row 0.
        var detailsGrid = new Grid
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
                new ColumnDefinition(GridLength.Star)
            },
            RowSpacing = 10,
            Padding = new Thickness(15),
            Children = { claimLabel, primaryStar, secondaryStar, statusLabel, accidentLabel }
        };

        var cardStack = new VerticalStackLayout
        {
            Spacing = 6,
            Children = { separator, detailsGrid }
        };

        // The fixed height of 230 keeps every card the same size whatever its content.
        var card = new Border
        {
            Style = (Style)FindResource("BorderCarouselCard"),
            VerticalOptions = LayoutOptions.Start,
            Margin = new Thickness(0),
            HeightRequest = 230,
            Content = cardStack
        };
        card.GestureRecognizers.Add(cardTap);

        return card;
    }

    /// <summary>
    /// A key defined on the page shadows the same key at application level. If neither defines it,
    /// the method returns null and the caller's cast yields null rather than a value.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        // Checking Application.Current first avoids dereferencing null when no application
        // instance exists.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }
}
