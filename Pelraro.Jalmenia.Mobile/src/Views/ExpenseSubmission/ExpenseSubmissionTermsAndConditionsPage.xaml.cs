using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;

/// <summary>
/// The terms of an expense submission, accepted with Next before the expenses are added.
/// </summary>
public partial class ExpenseSubmissionTermsAndConditionsPage : BaseTemplatedPage
{
    public ExpenseSubmissionTermsAndConditionsPage(ExpenseSubmissionTermsAndConditionsViewModel expenseSubmissionTermsAndConditionsViewModel)
    {
        InitializeComponent();
        BaseViewModel = expenseSubmissionTermsAndConditionsViewModel;
    }

    protected override bool OnBackButtonPressed()
    {
        // Hardware back asks, as Back does, before leaving the submission.
        return BaseViewModel.OnBackButtonPressed();
    }
}
