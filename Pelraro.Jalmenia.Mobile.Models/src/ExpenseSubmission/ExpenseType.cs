/*
 * Pairs an expense type enum value with its display text.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;

public class ExpenseType
{
    public ExpenseTypes ExpenseTypeEnum { get; set; }
    public string DisplayName { get; set; }
}
