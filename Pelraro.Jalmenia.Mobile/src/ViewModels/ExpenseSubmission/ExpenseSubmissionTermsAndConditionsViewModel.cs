/*
 * Shows the terms and conditions step of the expense submission flow. Next moves on to choosing an
 * expense type. Back, which the device back button also triggers, asks for confirmation and
 * returns to the home page only if the user confirms. Both commands set the submitting state first
 * and clear it in a finally block, so errors go to OnApplicationErrorOccurred without leaving the
 * page busy.
 */
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;

public partial class ExpenseSubmissionTermsAndConditionsViewModel : ExpenseSubmissionBaseViewModel
{
    public ExpenseSubmissionTermsAndConditionsViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        SetupCommands();
    }

    private void SetupCommands()
    {
        Commands.AddRange(
            new List<IAsyncRelayCommand>()
            {
                NextCommand,
                BackCommand,
            });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();

        // Set after the base initialization so this page's title is the one shown.
        Title = ColResources.ExpenseSubmission_TandCTitle;
    }

    public override bool OnBackButtonPressed()
    {
        // Sends the device back button through the same confirmation as the Back command, and
        // returning true marks the press as handled so the default back navigation does not also
        // run.
        BackCommand.Execute(null);
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Next()
    {
        try
        {
            await SetIsSubmitting(true);

            await NavigationService.ShellPushAsync<ExpenseSubmissionExpenseTypePage>(false);
        }
        catch (Exception e)
        {
            OnApplicationErrorOccurred(e);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Back()
    {
        try
        {
            await SetIsSubmitting(true);

            bool shouldCancel = await Shell.Current.DisplayAlert(
            title: ColResources.ExpenseSubmission_Terms_ConfirmCancelTitle,
            message: ColResources.ExpenseSubmission_Terms_ConfirmCancelText,
            accept: ColResources.ExpenseSubmission_Terms_ConfirmCancelPositive,
            cancel: ColResources.ExpenseSubmission_TermsConfirmCancelNegative);

            // Confirming abandons the submission and opens the home page; declining leaves the
            // user on the terms page with nothing changed.
            if (shouldCancel)
            {
                await NavigationService.ShellPushRootAsync<DetailHomePage>();
            }
        }
        catch (Exception e)
        {
            OnApplicationErrorOccurred(e);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }
}
