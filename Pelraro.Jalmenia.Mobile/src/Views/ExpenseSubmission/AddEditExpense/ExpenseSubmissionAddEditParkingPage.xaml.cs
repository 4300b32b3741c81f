/*
 * Code-behind for a parking expense form: the injected view model becomes the binding context, and
 * the add and save click handlers run its commands, then scroll the page to the first error
 * message the view model reports.
 */
using Pelraro.Jalmenia.Mobile.ContentViews.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission.AddEditExpense;

public partial class ExpenseSubmissionAddEditParkingPage : BaseExpenseSubmissionAddEditPage
{
    public ExpenseSubmissionAddEditParkingPage(
        ExpenseSubmissionAddEditParkingViewModel expenseSubmissionAddEditParkingViewModel)
    {
        InitializeComponent();
        // Both click handlers read the view model back from BindingContext, so this assignment is
        // what connects them to it.
        BindingContext = expenseSubmissionAddEditParkingViewModel;
    }

    private void AddExpenseClicked(object sender, EventArgs e)
    {
        var viewModel = BindingContext as ExpenseSubmissionAddEditParkingViewModel;
        viewModel?.AddExpenseCommand.Execute(null);

        // The message is read right after Execute returns; a null or empty message leaves the
        // scroll position unchanged.
        if (!string.IsNullOrEmpty(viewModel?.FirstErrorMessage))
        {
            ScrollToElementWithMessage(ExpenseSubmissionScrollView, viewModel?.FirstErrorMessage);
        }
    }

    private void SaveExpenseClicked(object sender, EventArgs e)
    {
        var viewModel = BindingContext as ExpenseSubmissionAddEditParkingViewModel;
        // Same flow as the add handler, running the save command instead.
        viewModel?.SaveExpenseCommand.Execute(null);

        if (!string.IsNullOrEmpty(viewModel?.FirstErrorMessage))
        {
            ScrollToElementWithMessage(ExpenseSubmissionScrollView, viewModel?.FirstErrorMessage);
        }
    }
}
