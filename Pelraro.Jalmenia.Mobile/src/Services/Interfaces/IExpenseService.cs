using Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for submitting the user's expenses, with their receipts, and reading back those
    /// submitted.
    /// </summary>
    public interface IExpenseService
    {
        Task<SubmitExpenseResponse> SubmitExpense(ExpenseSubmissionData expenseSubmissionData);
        Task<List<ExpenseHistory>> GetExpenseHistory();
    }
}
