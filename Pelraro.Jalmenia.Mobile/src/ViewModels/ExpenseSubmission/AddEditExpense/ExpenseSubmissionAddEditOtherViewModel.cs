/*
 * Lets the user enter an academic, other medical or other expense, changing only the labels and
 * the name check of the shared add/edit base view model. InitializeViewModel runs the base setup,
 * then picks the subtitle from the type already on Expense. ValidateName checks the free-text
 * description instead of a provider name. Its result is also stored in
 * ExpenseDescriptionErrorMessage, and the error label's visibility is derived from that message.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;

/// <summary>
/// An academic, other medical or other expense: its description, the day of purchase, the cost
/// and the receipt. The subtitle names the kind.
/// </summary>
public partial class ExpenseSubmissionAddEditOtherViewModel : BaseExpenseSubmissionAddEditViewModel
{
    [ObservableProperty]
    private string _subtitle;

    public bool IsExpenseDescriptionErrorMessageVisible => !string.IsNullOrEmpty(ExpenseDescriptionErrorMessage);

    /// <summary>
    /// The generated setter also raises a change for IsExpenseDescriptionErrorMessageVisible, so
    /// the bound visibility updates whenever the message is set or cleared.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsExpenseDescriptionErrorMessageVisible))]
    private string _expenseDescriptionErrorMessage;

    public ExpenseSubmissionAddEditOtherViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
    }

    public override string ExpenseSubmissionDatePlaceholder => ColResources.ExpenseSubmission_PurchaseDatePlaceholder;

    protected override string RequiredDateErrorMessage => ColResources.ExpenseSubmission_Error_RequiredPurchaseDate;

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        // Expense is read only after base.InitializeViewModel() has run. Academic and OtherMedical
        // get their own titles, and every other value, Other included, falls back to the generic
        // title.
        Subtitle = Expense.ExpenseType.ExpenseTypeEnum switch
        {
            ExpenseTypes.Academic => ColResources.ExpenseSubmission_AcademicTitle,
            ExpenseTypes.OtherMedical => ColResources.ExpenseSubmission_OtherMedicalTitle,
            _ => ColResources.ExpenseSubmission_OtherTitle,
        };
    }

    protected override string ValidateName()
    {
        // Assigns and returns in one expression. A description of only spaces, e.g. "   ", yields
        // the no-description message; any other text yields string.Empty, which hides the error
        // label.
        return ExpenseDescriptionErrorMessage = string.IsNullOrWhiteSpace(Expense.Description)
            ? ColResources.ExpenseSubmission_Error_NoDescription
            : string.Empty;
    }
}
