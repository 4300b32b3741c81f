/*
 * Lists the expenses fetched from IExpenseService, newest SubmittedOn first. When a claim has been
 * passed through the ClaimContext query parameter, the list is narrowed to that claim.
 * LoadAllExpenseHistory rebuilds AllSubmittedExpenses in place and, through finally, always clears
 * IsRefreshing and the submitting flag. ClearAllExpenseHistory empties the list. SubmitExpense
 * opens claim selection and forwards the claim when one is set.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;

/// <summary>
/// The expenses the user has submitted, latest first: loaded each time the page appears or is
/// pulled to refresh, and let go when it disappears. Opened for a claim (ClaimContext), it lists
/// that claim's expenses, and a new submission starts on that claim.
/// </summary>
[QueryProperty(nameof(ClaimContext), "ClaimContext")]
public partial class ExpenseSubmissionHistoryViewModel : BaseViewModel
{
    private readonly IExpenseService _expenseService;

    /// <summary>
    /// Filled by Shell navigation through the QueryProperty attribute. Null means that expenses for
    /// every claim are shown.
    /// </summary>
    [ObservableProperty]
    private Claim _claimContext;

    /// <summary>
    /// The same instance lasts for the view model's life. It is cleared and refilled rather than
    /// replaced, so the getter needs no change notification.
    /// </summary>
    public ObservableCollection<ExpenseSubmissionHistory> AllSubmittedExpenses { get; } = new();

    /// <summary>
    /// Only ever set to false here, in the finally of a load, whether the load succeeded or failed.
    /// </summary>
    [ObservableProperty]
    private bool _isRefreshing;

    public ExpenseSubmissionHistoryViewModel(
        IExpenseService expenseService,
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _expenseService = expenseService;
        Commands.AddRange(
            new List<IAsyncRelayCommand>()
            {
                LoadAllExpenseHistoryCommand,
                SubmitExpenseCommand,
            });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        Title = ColResources.ExpenseSubmission_History_Title;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task LoadAllExpenseHistory()
    {
        try
        {
            await SetIsSubmitting(true);

            var expenseHistory = await _expenseService.GetExpenseHistory();
            // Cleared only after the fetch returns, so a failed call leaves the previous entries
            // in place.
            AllSubmittedExpenses.Clear();
            // Example: with ClaimContext.ClaimNumber 42 and history for claims 42, 7 and 42, only
            // the two claim-42 entries are added, the later SubmittedOn first. With no
            // ClaimContext, all three are added.
            foreach (var expense in expenseHistory
                .Where(expense => ClaimContext == null || expense.ClaimNumber == ClaimContext.ClaimNumber)
                .OrderByDescending(expense => expense.SubmittedOn))
            {
                AllSubmittedExpenses.Add(ExpenseSubmissionHistory.ExpenseSubmissionHistoryFromDto(expense));
            }
        }
        catch (Exception e)
        {
            // Any failure, including one while converting a DTO, goes to the shared error handler
            // instead of escaping the command.
            OnApplicationErrorOccurred(e);
        }
        finally
        {
            IsRefreshing = false;
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// Not gated by CanExecute and not added to Commands, unlike the other two commands.
    /// </summary>
    [RelayCommand]
    private void ClearAllExpenseHistory()
    {
        AllSubmittedExpenses.Clear();
    }

    /// <summary>
    /// Both branches open claim selection. When a claim is set, it goes along under the
    /// "ClaimContext" key so the next page receives the same claim.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task SubmitExpense() => ClaimContext == null
        ? SafePushAsync<ExpenseSubmissionSelectClaimNumberPage>()
        : SafePushAsync<ExpenseSubmissionSelectClaimNumberPage>("ClaimContext", ClaimContext);
}
