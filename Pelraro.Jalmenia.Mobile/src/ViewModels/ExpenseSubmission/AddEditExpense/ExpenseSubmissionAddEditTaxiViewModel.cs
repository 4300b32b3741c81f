/*
 * Sets up the shared add/edit expense page for a taxi trip. The date field uses the service-date
 * placeholder and required-date message, and the name check goes to the base's
 * ValidateProviderName with the generic provider-name error.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;

/// <summary>
/// A taxi expense: the taxi company, the day of the trip, the fare and the receipt.
/// </summary>
public partial class ExpenseSubmissionAddEditTaxiViewModel : BaseExpenseSubmissionAddEditViewModel
{
    public ExpenseSubmissionAddEditTaxiViewModel(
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
    /// Same check and message as the parking page; only the page it serves differs.
    /// </summary>
    protected override string ValidateName() => ValidateProviderName(ColResources.ExpenseSubmission_Error_ProviderName);
}
