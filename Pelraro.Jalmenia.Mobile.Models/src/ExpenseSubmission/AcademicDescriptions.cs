/*
 * Academic description values for expense submission; the default numbering runs from Books at 0
 * to Other at 4.
 */
namespace Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;

public enum AcademicDescriptions
{
    Books,
    Tutoring,
    Supplies,
    Fees,
    Other
}
