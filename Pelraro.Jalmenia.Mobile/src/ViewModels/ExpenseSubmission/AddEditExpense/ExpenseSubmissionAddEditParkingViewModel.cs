/*
 * Sets up the shared add/edit expense page for parking. The date field uses the service-date
 * placeholder and required-date message, and the name check goes to the base's
 * ValidateProviderName with the generic provider-name error.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;

/// <summary>
/// A parking expense: where the user parked, the day, the cost and the receipt.
/// </summary>
public partial class ExpenseSubmissionAddEditParkingViewModel : BaseExpenseSubmissionAddEditViewModel
{
    public ExpenseSubmissionAddEditParkingViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
    }

    public override string ExpenseSubmissionDatePlaceholder => ColResources.ExpenseSubmission_ServiceDatePlaceholder;

    protected override string RequiredDateErrorMessage => ColResources.ExpenseSubmission_Error_RequiredServiceDate;

    /// <summary>
    /// Uses the same provider-name message as the taxi page, while the prescription page passes its
    /// own text.
    /// </summary>
    protected override string ValidateName() => ValidateProviderName(ColResources.ExpenseSubmission_Error_ProviderName);
}
