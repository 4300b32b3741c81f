/*
 * Builds the page's XAML-defined layout and binds it to a view model received through the
 * constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;

public partial class ExpenseSubmissionSelectClaimNumberPage : BaseNavbarPage
{
    public ExpenseSubmissionSelectClaimNumberPage(ExpenseSubmissionSelectClaimNumberViewModel expenseSubmissionSelectClaimNumberViewModel)
    {
        InitializeComponent();

        // Bindings declared in the page's XAML resolve against this view model.
        BindingContext = expenseSubmissionSelectClaimNumberViewModel;
    }
}
