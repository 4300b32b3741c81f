/*
 * Ends the report. Accept refuses to go on until IsRead is set, then marks the duty accepted and
 * submits the whole shared report. On success the shared report is replaced with an empty one, a
 * confirmation is shown, and the app returns to the home page as a new root. On failure an error
 * is shown and the user stays on this page. Close just pops this page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// The worker's duty to cooperate, the report's last page: once it is read through, accepting it
/// submits the report; the worker is told it was received and taken home.
/// </summary>
public partial class InjuryReportDutyToCooperateViewModel : InjuryReportBaseViewModel
{
    [ObservableProperty]
    private bool _isRead;

    public InjuryReportDutyToCooperateViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { AcceptCommand, CloseCommand });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Accept()
    {
        if (!IsRead)
        {
            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.InjuryReport_Title,
                GarvorioResources.InjuryReport_Duty_ReadEntirely,
                GarvorioResources.Global_OkButton);
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            InjuryReportForm.DutyToCooperateAccepted = true;
            // Cleared because the report is being submitted rather than saved as a draft; the
            // draft path instead records the page type to resume from.
            InjuryReportForm.CurrentViewModel = null;
            if (!await InjuryReportService.SubmitInjuryReport(InjuryReportForm))
            {
                await NavigationService.CurrentPage().DisplayAlert(
                    GarvorioResources.GenericError_Title,
                    GarvorioResources.InjuryReport_SubmissionError,
                    GarvorioResources.Global_OkButton);
                return;
            }

            // Replaced before the confirmation, so the next report starts empty on every page that
            // reads InjuryReportForm.
            InjuryReportForm = new InjuryReportData();
            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.InjuryReport_Label_Confirmation,
                GarvorioResources.InjuryReport_Label_ConfirmationDescription,
                GarvorioResources.InjuryReport_Button_GotoDashboard);
            await NavigationService.ShellPushRootAsync<DetailHomePage>();
        }
        catch (Exception exception)
        {
            // Any exception, including one from the submission, goes to the shared error handler;
            // finally then ends the submitting state.
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Close()
    {
        return NavigationService.ShellPopAsync();
    }
}
