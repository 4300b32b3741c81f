using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;

/// <summary>
/// What the pages of an expense submission share: the submission in progress, held across its
/// pages, their title, the page of eligible expenses, and leaving the submission for home.
/// </summary>
public abstract partial class ExpenseSubmissionBaseViewModel : BaseViewModel
{
    public static ExpenseSubmissionData ExpenseSubmissionData { get; set; } = new() { ExpenseData = new List<Expense>() };

    protected ExpenseSubmissionBaseViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        Commands.AddRange(
            new List<IAsyncRelayCommand>()
            {
                OpenExpenseEligibilityCommand,
                CancelCommand,
            });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        Title = ColResources.ExpenseSubmission_Title;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task OpenExpenseEligibility() => SafePushAsync<ExpenseSubmissionEducationPage>();

    /// <summary>
    /// Leaves the submission for home; expenses already added would be lost, so the user confirms
    /// first.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Cancel()
    {
        if (ExpenseSubmissionData.ExpenseData.Count > 0
            && !await Shell.Current.DisplayAlert(
                title: ColResources.ExpenseSubmission_CancelTitle,
                message: ColResources.ExpenseSubmission_CancelMessage,
                accept: ColResources.ExpenseSubmission_CancelPositive,
                cancel: ColResources.ExpenseSubmission_CancelNegative))
        {
            return;
        }

        await NavigationService.ShellPushRootAsync<DetailHomePage>();
    }
}
