using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission.AddEditExpense;

/// <summary>
/// Represents the page for adding or editing an "Other" expense submission.
/// This page allows users to input details specific to an "Other" type of expense.
/// </summary>
public partial class ExpenseSubmissionAddEditOtherPage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ExpenseSubmissionAddEditOtherPage"/> class.
    /// </summary>
    /// <param name="expenseSubmissionAddEditOtherViewModel">
    /// The view model for the page, which handles the logic for adding or editing an "Other" expense.
    /// </param>
    public ExpenseSubmissionAddEditOtherPage(ExpenseSubmissionAddEditOtherViewModel expenseSubmissionAddEditOtherViewModel)
    {
        InitializeComponent();
        BindingContext = expenseSubmissionAddEditOtherViewModel;
    }

    /// <summary>
    /// Handles the click event for the "Add Expense" button, executing the add expense command and validating input.
    /// </summary>
    /// <param name="sender">The source of the click event.</param>
    /// <param name="e">The event data.</param>
    private void AddExpenseClicked(object sender, EventArgs e)
    {
        // The page only works with this view model; with any other BindingContext the cast yields
        // null, both the command and the scroll are skipped, and the click does nothing.
        var viewModel = BindingContext as ExpenseSubmissionAddEditOtherViewModel;
        viewModel?.AddExpenseCommand.Execute(null);
        // The check runs after Execute because the command fills FirstErrorMessage during
        // validation; when that message is null or empty, input passed and the page stays where it
        // is.
        if (!string.IsNullOrEmpty(viewModel?.FirstErrorMessage))
        {
            // The error text is passed to the base page's scroll helper, which looks inside the
            // scroll view for the element showing this message.
            ScrollToElementWithMessage(ExpenseSubmissionScrollView, viewModel?.FirstErrorMessage);
        }
    }

    /// <summary>
    /// Handles the click event for the "Save Expense" button, executing the save expense command and validating input.
    /// </summary>
    /// <param name="sender">The source of the click event.</param>
    /// <param name="e">The event data.</param>
    private void SaveExpenseClicked(object sender, EventArgs e)
    {
        var viewModel = BindingContext as ExpenseSubmissionAddEditOtherViewModel;
        viewModel?.SaveExpenseCommand.Execute(null);
        // Same order as AddExpenseClicked: validate through the command first, then scroll only if
        // an error message was set.
        if (!string.IsNullOrEmpty(viewModel?.FirstErrorMessage))
        {
            ScrollToElementWithMessage(ExpenseSubmissionScrollView, viewModel?.FirstErrorMessage);
        }
    }
}
