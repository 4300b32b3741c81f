using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class TreatmentPlanPage : BaseNavbarPage
{
    /// <summary>
    /// View model arrives through the constructor, so the page is resolved by dependency injection.
    /// </summary>
    public TreatmentPlanPage(TreatmentPlanViewModel vm)
    {
        InitializeComponent();
        // Set after InitializeComponent so bindings built from the XAML resolve against this view
        // model.
        BindingContext = vm;
    }

    // The item templates of the active plans and of the recent history: each a plan card.
    private object CreateActivePlanItem() => CreateTreatmentPlanTemplate();

    private object CreateCompletedPlanItem() => CreateTreatmentPlanTemplate();
}
