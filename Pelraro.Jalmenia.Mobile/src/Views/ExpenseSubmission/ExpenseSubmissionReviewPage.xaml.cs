using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;

/// <summary>
/// The expenses of the submission, before it is sent.
/// </summary>
public partial class ExpenseSubmissionReviewPage : BaseTemplatedPage
{
    public ExpenseSubmissionReviewPage(ExpenseSubmissionReviewViewModel expenseSubmissionReviewViewModel)
    {
        InitializeComponent();
        BaseViewModel = expenseSubmissionReviewViewModel;
    }
}
