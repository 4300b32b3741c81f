/*
 * Binds the injected prescription view model and, on the add or save button, runs the matching
 * command, then scrolls the page to the first error message it reports.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission.AddEditExpense;

public partial class ExpenseSubmissionAddEditPrescriptionPage : BaseExpenseSubmissionAddEditPage
{
    public ExpenseSubmissionAddEditPrescriptionPage(ExpenseSubmissionAddEditPrescriptionViewModel expenseSubmissionAddEditPrescriptionViewModel)
    {
        InitializeComponent();
        BindingContext = expenseSubmissionAddEditPrescriptionViewModel;
    }

    void AddExpenseClicked(object sender, EventArgs e)
    {
        var vm = BindingContext as ExpenseSubmissionAddEditPrescriptionViewModel;
        vm?.AddExpenseCommand.Execute(null);

        // Read as it stands once Execute returns; a null view model or an empty message skips the
        // scroll.
        if (!string.IsNullOrEmpty(vm?.FirstErrorMessage))
        {
            ScrollToElementWithMessage(ExpenseSubmissionScrollView, vm?.FirstErrorMessage);
        }
    }

    void SaveExpenseClicked(object sender, EventArgs e)
    {
        var vm = BindingContext as ExpenseSubmissionAddEditPrescriptionViewModel;
        vm?.SaveExpenseCommand.Execute(null);

        // Same flow as adding, but with the save command.
        if (!string.IsNullOrEmpty(vm?.FirstErrorMessage))
        {
            ScrollToElementWithMessage(ExpenseSubmissionScrollView, vm?.FirstErrorMessage);
        }
    }
}
