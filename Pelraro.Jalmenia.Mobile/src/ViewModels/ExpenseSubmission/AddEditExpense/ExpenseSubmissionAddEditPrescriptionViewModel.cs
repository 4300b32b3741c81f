/*
 * Sets up the shared add/edit expense page for a prescription. The date field uses the
 * purchase-date placeholder and required-date message. The receipt tooltip gets
 * medication-specific text, and the name check goes to ValidateProviderName with a
 * prescription-specific error.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;

/// <summary>
/// A prescription expense: the pharmacy, the day of purchase, the cost and the receipt.
/// </summary>
public partial class ExpenseSubmissionAddEditPrescriptionViewModel : BaseExpenseSubmissionAddEditViewModel
{
    public ExpenseSubmissionAddEditPrescriptionViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
    }

    public override string ExpenseSubmissionDatePlaceholder => ColResources.ExpenseSubmission_PurchaseDatePlaceholder;

    protected override string RequiredDateErrorMessage => ColResources.ExpenseSubmission_Error_RequiredPurchaseDate;

    /// <summary>
    /// Of the add/edit view models shown here, only this one overrides the receipt tooltip text.
    /// </summary>
    public override string ReceiptTooltipText => ColResources.MedicationExpenseReceipt_Tootip_Text;

    /// <summary>
    /// Same provider-name check as parking and taxi, but with the prescriptions error message.
    /// </summary>
    protected override string ValidateName() => ValidateProviderName(ColResources.ExpenseSubmission_Error_PrescriptionsName);
}
