namespace Pelraro.Jalmenia.Mobile.ContentViews.ExpenseSubmission;

/// <summary>
/// The cost of an expense and its error message. Has no view model of its own; bindings resolve
/// against the expense page's view model.
/// </summary>
public partial class ExpenseSubmissionCostView : ContentView
{
    public ExpenseSubmissionCostView()
    {
        InitializeComponent();
    }
}
