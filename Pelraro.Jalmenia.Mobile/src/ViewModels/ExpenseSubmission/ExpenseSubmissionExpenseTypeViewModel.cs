/*
 * Offers one command per expense type. Each command stores the chosen type, with its display name,
 * as PreviousExpenseType on the static submission that every submission view model shares, and
 * then pushes the matching add/edit page. Prescriptions, parking and taxi each have their own
 * page, while academic, other medical and other all push ExpenseSubmissionAddEditOtherPage.
 * IsAddingAnotherExpense is computed from the shared expense list rather than stored, so the view
 * model announces it again on each initialisation.
 */
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission.AddEditExpense;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;

/// <summary>
/// The choice of the kind of expense to add. The choice is kept on the submission as its
/// previous expense type, and its page opens: academic and other medical expenses are entered
/// on the page of other expenses.
/// </summary>
public partial class ExpenseSubmissionExpenseTypeViewModel : ExpenseSubmissionBaseViewModel
{
    public ExpenseSubmissionExpenseTypeViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        // These are appended after the base constructor has added its eligibility and cancel
        // commands, so Commands then holds eight.
        Commands.AddRange(
            new List<IAsyncRelayCommand>()
            {
                GoToAddPrescriptionsExpenseCommand,
                GoToAddParkingExpenseCommand,
                GoToAddTaxiExpenseCommand,
                GoToAddAcademicExpenseCommand,
                GoToAddOtherMedicalExpenseCommand,
                GoToAddOtherExpenseCommand,
            });
    }

    /// <summary>
    /// True once the submission holds an expense, so this choice adds another one.
    /// </summary>
    public bool IsAddingAnotherExpense => ExpenseSubmissionData.ExpenseData.Count > 0;

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        // IsAddingAnotherExpense has no backing field and raises no change by itself. Announcing
        // it here lets a binding pick up the current count each time InitializeViewModel runs,
        // e.g. after the first expense has been added.
        OnPropertyChanged(nameof(IsAddingAnotherExpense));
    }

    /// <summary>
    /// Like the five commands below, this passes the enum value and its localised display name to
    /// GoToAddExpense, along with the page to push.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToAddPrescriptionsExpense() =>
        GoToAddExpense<ExpenseSubmissionAddEditPrescriptionPage>(ExpenseTypes.Prescriptions, ColResources.ExpenseType_Prescriptions);

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToAddParkingExpense() =>
        GoToAddExpense<ExpenseSubmissionAddEditParkingPage>(ExpenseTypes.Parking, ColResources.ExpenseType_Parking);

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToAddTaxiExpense() =>
        GoToAddExpense<ExpenseSubmissionAddEditTaxiPage>(ExpenseTypes.Taxi, ColResources.ExpenseType_Taxi);

    /// <summary>
    /// Academic, other medical and other push the same page type; only the stored expense type
    /// tells them apart.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToAddAcademicExpense() =>
        GoToAddExpense<ExpenseSubmissionAddEditOtherPage>(ExpenseTypes.Academic, ColResources.ExpenseType_Academic);

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToAddOtherMedicalExpense() =>
        GoToAddExpense<ExpenseSubmissionAddEditOtherPage>(ExpenseTypes.OtherMedical, ColResources.ExpenseType_OtherMedical);

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToAddOtherExpense() =>
        GoToAddExpense<ExpenseSubmissionAddEditOtherPage>(ExpenseTypes.Other, ColResources.ExpenseType_Other);

    /// <summary>
    /// The type is set on the shared submission before the push, and each call replaces the last
    /// choice. E.g. choosing Parking and then Taxi leaves only Taxi stored. TPage must be a Page
    /// for SafePushAsync.
    /// </summary>
    private Task GoToAddExpense<TPage>(ExpenseTypes expenseType, string displayName) where TPage : Page
    {
        ExpenseSubmissionData.PreviousExpenseType = new ExpenseType { ExpenseTypeEnum = expenseType, DisplayName = displayName };
        return SafePushAsync<TPage>();
    }
}
