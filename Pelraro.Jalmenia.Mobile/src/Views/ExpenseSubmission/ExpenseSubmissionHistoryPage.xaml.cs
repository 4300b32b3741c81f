/*
 * Page whose markup, built from the designer-generated part of this partial class, binds to a view
 * model passed into its constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission
{
    public partial class ExpenseSubmissionHistoryPage : BaseNavbarPage
    {
        public ExpenseSubmissionHistoryPage(ExpenseSubmissionHistoryViewModel expenseSubmissionHistoryViewModel)
        {
            InitializeComponent();
            // Elements created by InitializeComponent inherit this context, so their markup
            // bindings read from the injected view model.
            BindingContext = expenseSubmissionHistoryViewModel;
        }

    }
}
