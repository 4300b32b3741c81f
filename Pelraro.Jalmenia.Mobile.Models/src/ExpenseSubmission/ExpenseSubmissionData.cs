/*
 * Groups a claim with its list of expenses, a flag for a Wi-Fi warning already shown, and the
 * previously chosen expense type.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;

public class ExpenseSubmissionData
{
    public Claim ExpenseSubmissionClaim { get; set; }
    public IList<Expense> ExpenseData { get; set; }
    public bool WifiWarningShown { get; set; }
    public ExpenseType PreviousExpenseType { get; set; }
}
