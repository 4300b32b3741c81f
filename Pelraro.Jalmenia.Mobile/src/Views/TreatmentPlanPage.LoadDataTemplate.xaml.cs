/*
 * Builds the collection view's item template in code. Each item becomes a bordered box holding
 * caption and value rows for treatment type, claim number and status, followed by an approval
 * message. The constructor sets the view model as binding context and then assigns the template.
 * The template's factory calls the row and label helpers, and every style is looked up through
 * FindStyle, which checks page resources before application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Views;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
using Pelraro.Jalmenia.Common.Extensions;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Views.Popups;
using Pelraro.Jalmenia.Common.Models;
using Microsoft.Extensions.DependencyInjection;
using Pelraro.Jalmenia.Mobile.Constants;
using Pelraro.Jalmenia.Mobile.Views.Popups.PdfViewer;
using Pelraro.Jalmenia.Mobile.resx;
using Object = System.Object;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class TreatmentPlanPage : BaseNavbarPage
{
    public TreatmentPlanPage(TreatmentPlanListViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        // This must come after InitializeComponent, because CollectionView is a named element that
        // InitializeComponent creates.
        CollectionView.ItemTemplate = LoadDataTemplate();
    }

    private DataTemplate LoadDataTemplate()
    {
        // The factory builds a fresh control tree for each item the view creates. Binding paths
        // resolve against that item, so "TreatmentPlan.Status" reads the item's TreatmentPlan and
        // then its Status.
        return new DataTemplate(() =>
        {
            var treatmentValue = CreateValueLabel("TreatmentPlan.TreatmentType");
            var claimValue = CreateValueLabel("TreatmentPlan.ClaimNumber");
            var statusValue = CreateValueLabel("TreatmentPlan.Status");
            // The status text colour is bound to the item's StatusColour, so it changes per item
            // rather than using the style's colour.
            statusValue.SetBinding(Label.TextColorProperty, "StatusColour");

            var approvalMessage = new Label { Style = FindStyle("RegularLabel") };
            approvalMessage.SetBinding(Label.TextProperty, "ApprovalMessage");

            var layout = new VerticalStackLayout
            {
                Style = FindStyle("VerticalDataFieldLayout"),
                Spacing = 8
            };
            layout.Children.Add(CreateDataFieldRow(GarvorioResources.TreatmentPlans_TreatmentLabel, treatmentValue));
            layout.Children.Add(CreateDataFieldRow(GarvorioResources.TreatmentPlans_ClaimLabel, claimValue));
            layout.Children.Add(CreateDataFieldRow(GarvorioResources.TreatmentPlans_StatusLabel, statusValue));
            layout.Children.Add(approvalMessage);

            return new Border
            {
                Style = FindStyle("BorderContentBox"),
                Content = layout
            };
        });
    }

    private Grid CreateDataFieldRow(string caption, Label valueLabel)
    {
        var grid = new Grid
        {
            ColumnSpacing = 6,
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)
            }
        };

        var captionLabel = new Label { Style = FindStyle("RegularLabel") };
        // A dynamic resource reference keeps the caption colour in step with later changes to that
        // resource entry.
        captionLabel.SetDynamicResource(Label.TextColorProperty, "JalmeniaBlueColor");
        Grid.SetColumn(captionLabel, 0);
        captionLabel.Text = caption;

        grid.Children.Add(captionLabel);
        // CreateValueLabel has already placed the value label in column 1, so it takes the width
        // left after the auto-sized caption.
        grid.Children.Add(valueLabel);
        return grid;
    }

    private Label CreateValueLabel(string path)
    {
        var label = new Label { Style = FindStyle("RegularLabel") };
        Grid.SetColumn(label, 1);
        label.SetBinding(Label.TextProperty, path);
        return label;
    }

    private Style FindStyle(string key)
    {
        // If Application.Current is null, the ?? false treats the key as not found.
        if (Resources.TryGetValue(key, out var value)
            || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
        {
            // An entry that exists but is not a Style also yields null.
            return value as Style;
        }

        return null;
    }
}
