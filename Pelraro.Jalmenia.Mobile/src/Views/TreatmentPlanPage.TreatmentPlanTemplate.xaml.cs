/*
 * Builds, in code, a bordered card showing a treatment plan's treatment type, claim number,
 * coloured status and approval message, each bound by path to the card's binding context. The
 * constructor makes the view model the page's binding context. Rows come from CreateDataFieldRow,
 * and styles are looked up by key through GetStyle.
 */
using Microsoft.Maui.Controls;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
namespace Pelraro.Jalmenia.Mobile.Views;

public partial class TreatmentPlanPage : BaseNavbarPage
{
    public TreatmentPlanPage(TreatmentPlanListViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    /// <summary>
    /// The border gets no binding context of its own, so paths such as "TreatmentPlan.Status"
    /// resolve against whatever context it inherits or is given.
    /// </summary>
    private Border CreateTreatmentPlanTemplate()
    {
        var border = new Border { Style = GetStyle("BorderContentBox") };
        var layout = new VerticalStackLayout { Style = GetStyle("VerticalDataFieldLayout") };

        layout.Children.Add(CreateDataFieldRow(GarvorioResources.TreatmentPlans_TreatmentLabel, "TreatmentPlan.TreatmentType", out _));
        layout.Children.Add(CreateDataFieldRow(GarvorioResources.TreatmentPlans_ClaimLabel, "TreatmentPlan.ClaimNumber", out _));

        var statusRow = CreateDataFieldRow(GarvorioResources.TreatmentPlans_StatusLabel, "TreatmentPlan.Status", out var statusValue);
        // The status label has a second binding: its text colour comes from StatusColour on the
        // same context.
        statusValue.SetBinding(Label.TextColorProperty, "StatusColour");
        layout.Children.Add(statusRow);

        var approvalMessage = new Label { Style = GetStyle("RegularLabel") };
        approvalMessage.SetBinding(Label.TextProperty, "ApprovalMessage");
        layout.Children.Add(approvalMessage);

        border.Content = layout;
        return border;
    }

    /// <summary>
    /// The caption column is sized to its text and the value column takes the remaining width; the
    /// value label is handed out so callers can add bindings.
    /// </summary>
    private Grid CreateDataFieldRow(string caption, string valuePath, out Label valueLabel)
    {
        var grid = new Grid { ColumnSpacing = 6d };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

        var captionLabel = new Label { Style = GetStyle("RegularLabel"), Text = caption };
        // Dynamic resource, so the caption colour follows later changes to JalmeniaBlueColor.
        captionLabel.SetDynamicResource(Label.TextColorProperty, "JalmeniaBlueColor");
        Grid.SetColumn(captionLabel, 0);
        grid.Children.Add(captionLabel);

        valueLabel = new Label { Style = GetStyle("RegularLabel") };
        Grid.SetColumn(valueLabel, 1);
        valueLabel.SetBinding(Label.TextProperty, valuePath);
        grid.Children.Add(valueLabel);

        return grid;
    }

    private Style GetStyle(string key)
    {
        // Page resources are checked before application resources; a missing key or a non-Style
        // value yields null.
        if (Resources.TryGetValue(key, out var value) && value is Style style)
            return style;

        // The "== true" is needed because the null-conditional gives a nullable bool when
        // Application.Current is null.
        if (Application.Current?.Resources.TryGetValue(key, out var appValue) == true && appValue is Style appStyle)
            return appStyle;

        return null;
    }
}
