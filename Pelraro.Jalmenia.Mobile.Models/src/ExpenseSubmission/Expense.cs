/*
 * Holds one expense line entered against a claim: its type, provider, descriptions, date, cost
 * kept as text, the attached photo's name and image source, and two flags for whether the
 * prescription or taxi extra details are visible.
 */
using Microsoft.Maui.Controls;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using System.Diagnostics.CodeAnalysis;

namespace Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;

public class Expense
{
    public Claim Claim { get; set; }
    public ExpenseType ExpenseType { get; set; }
    public string ProviderName { get; set; }
    public string Description { get; set; }
    public AcademicDescriptions AcademicDescription { get; set; }
    public DateTime Date { get; set; }
    public string Cost { get; set; }
    public string PhotoName { get; set; }
    public ImageSource ImageSource { get; set; }
    public string ImageSourceType { get; set; }
    public bool IsPrescriptionExpenseAdditionInfoVisible { get; set; }
    public bool IsTaxiExpenseAdditionInfoVisible { get; set; }
}
