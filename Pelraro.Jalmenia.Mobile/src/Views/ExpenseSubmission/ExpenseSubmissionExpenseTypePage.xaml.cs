/*
 * Builds the page from its XAML markup and binds it to the expense-type view model passed to its
 * constructor.
 */
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;


public partial class ExpenseSubmissionExpenseTypePage : BaseTemplatedPage
{
	public ExpenseSubmissionExpenseTypePage(ExpenseSubmissionExpenseTypeViewModel ExpenseSubmissionExpenseTypeViewModel)
	{
		InitializeComponent();
		// Bindings declared in the markup read their values from this view model.
		BindingContext = ExpenseSubmissionExpenseTypeViewModel;
	}
}
