/*
 * Connects the taxi expense add/edit screen to its view model: the constructor builds the XAML and
 * sets the view model as binding context, and each button handler runs the add or save command,
 * then scrolls to the element showing the first error message if one is set.
 */
using System;
using Microsoft.Maui.Controls.Xaml;
using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission.AddEditExpense;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseSubmissionAddEditTaxiPage : BaseExpenseSubmissionAddEditPage
{
    public ExpenseSubmissionAddEditTaxiPage(ExpenseSubmissionAddEditTaxiViewModel expenseSubmissionAddEditTaxiViewModel)
    {
        InitializeComponent();
        BindingContext = expenseSubmissionAddEditTaxiViewModel;
    }

    private void AddExpenseClicked(object sender, EventArgs e)
    {
        // If the binding context is not this view model, the cast gives null and nothing runs.
        var viewModel = BindingContext as ExpenseSubmissionAddEditTaxiViewModel;
        viewModel?.AddExpenseCommand.Execute(null);
        // A null or empty message right after the command leaves the scroll position unchanged.
        if (!string.IsNullOrEmpty(viewModel?.FirstErrorMessage))
        {
            ScrollToElementWithMessage(ExpenseSubmissionScrollView, viewModel?.FirstErrorMessage);
        }
    }

    private void SaveExpenseClicked(object sender, EventArgs e)
    {
        // Same flow as adding, but runs the save command.
        var viewModel = BindingContext as ExpenseSubmissionAddEditTaxiViewModel;
        viewModel?.SaveExpenseCommand.Execute(null);
        if (!string.IsNullOrEmpty(viewModel?.FirstErrorMessage))
        {
            ScrollToElementWithMessage(ExpenseSubmissionScrollView, viewModel?.FirstErrorMessage);
        }
    }
}
