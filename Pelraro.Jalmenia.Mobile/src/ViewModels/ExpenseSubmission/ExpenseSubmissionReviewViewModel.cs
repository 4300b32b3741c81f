/*
 * Shows the expenses held in the static submission that every submission view model shares,
 * copying them into Expenses on each initialisation. EditExpense sends an expense to the add/edit
 * page for its type under the "Expense" key, and AddAnotherExpense returns to the choice of type.
 * Submit sends the whole shared submission through IExpenseService. Only an Ok response resets the
 * shared submission and returns home; any other code, or an exception, keeps the expenses for
 * another attempt.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission.AddEditExpense;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;

/// <summary>
/// The expenses added to the submission, before it is sent: each can be edited on its own page,
/// another can be added, and the whole submission is sent against its claim.
/// </summary>
public partial class ExpenseSubmissionReviewViewModel : ExpenseSubmissionBaseViewModel
{
    private readonly IExpenseService _expenseService;

    /// <summary>
    /// A bindable copy of ExpenseSubmissionData.ExpenseData, rebuilt from it on each
    /// initialisation. Adding to or removing from this collection alone is lost the next time the
    /// page initialises.
    /// </summary>
    public ObservableCollection<Expense> Expenses { get; } = new();

    public ExpenseSubmissionReviewViewModel(
        IExpenseService expenseService,
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _expenseService = expenseService;
        // Appended after the base constructor's eligibility and cancel commands.
        Commands.AddRange(
            new List<IAsyncRelayCommand>()
            {
                EditExpenseCommand,
                AddAnotherExpenseCommand,
                SubmitCommand,
            });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        Title = ColResources.ExpenseSubmission_ReviewTitle;

        // Run again on coming back from an expense's page, so an added or edited one shows.
        Expenses.Clear();
        // Order follows the shared list, so expenses appear in the order they were added to it.
        foreach (var expense in ExpenseSubmissionData.ExpenseData)
        {
            Expenses.Add(expense);
        }
    }

    /// <summary>
    /// Parking, Taxi and Prescriptions have their own pages. Academic, OtherMedical, Other and any
    /// other value go to the shared other page. Example: an Academic expense is pushed to
    /// ExpenseSubmissionAddEditOtherPage with itself as the "Expense" parameter.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task EditExpense(Expense expense) => expense.ExpenseType.ExpenseTypeEnum switch
    {
        ExpenseTypes.Parking => SafePushAsync<ExpenseSubmissionAddEditParkingPage>("Expense", expense),
        ExpenseTypes.Taxi => SafePushAsync<ExpenseSubmissionAddEditTaxiPage>("Expense", expense),
        ExpenseTypes.Prescriptions => SafePushAsync<ExpenseSubmissionAddEditPrescriptionPage>("Expense", expense),
        _ => SafePushAsync<ExpenseSubmissionAddEditOtherPage>("Expense", expense),
    };

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task AddAnotherExpense() => SafePushAsync<ExpenseSubmissionExpenseTypePage>();

    /// <summary>
    /// Sends the submission; once it is taken the user is told and the submission starts over
    /// from home.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Submit()
    {
        try
        {
            await SetIsSubmitting(true);

            // Sends the static submission as a whole. If this throws, the reset below is skipped
            // and the expenses remain.
            var response = await _expenseService.SubmitExpense(ExpenseSubmissionData);
            // Any code other than Ok counts as failure. The alert is shown and the submission is
            // left untouched.
            if (response.SubmitExpenseResponseCode != SubmitExpenseResponse.SubmitExpenseResponseCodes.Ok)
            {
                await Shell.Current.DisplayAlert(
                    ColResources.GenericError_Title,
                    ColResources.ExpenseSubmission_SubmissionFailed,
                    ColResources.GenericError_CloseButton);
                return;
            }

            // Replaced before the confirmation with a fresh empty list, so later pages can read
            // Count straight away. Every submission view model sees the new instance because the
            // property is static.
            ExpenseSubmissionData = new() { ExpenseData = new List<Expense>() };
            await Shell.Current.DisplayAlert(
                ColResources.ExpenseSubmission_Confirmation_Text,
                ColResources.ExpenseSubmission_Confirmation_Subtext,
                ColResources.ExpenseSubmission_ConfirmationButton_Text);
            // Reached only after the user closes the confirmation alert, because DisplayAlert is
            // awaited.
            await NavigationService.ShellPushRootAsync<DetailHomePage>();
        }
        catch (Exception e)
        {
            OnApplicationErrorOccurred(e);
        }
        finally
        {
            // Runs after a success, a failure response or an exception alike.
            await SetIsSubmitting(false);
        }
    }
}
