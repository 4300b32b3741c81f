/*
 * Drives the physiotherapy question page for the claim named in a notification. The notification
 * arrives through the Notification query property, and ClaimNumber reads the claim number out of
 * its SourceReferenceKeyDat map. InitializeAsync uses that number to find the claim's display
 * name, and Submit sends the chosen answer as a system event for that claim. The success message
 * is shown and the home page pushed as root only after the event is accepted.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The physiotherapy question of a notification's claim: the user answers yes, no or not sure,
/// the answer is recorded as a system event of the claim, and the user is thanked and taken home.
/// </summary>
[QueryProperty(nameof(Notification), nameof(Notification))]
public partial class PhysioTreatmentPlanViewModel : BaseViewModel
{
    private readonly IDashboardService _dashboardService;
    private readonly ISystemEventService _systemEventService;

    /// <summary>
    /// Set through navigation, for example by NotificationsViewModel.Open; if it stays null,
    /// ClaimNumber is null.
    /// </summary>
    public Notification Notification { get; set; }

    [ObservableProperty]
    private string claimNumberAndDOAText;

    [ObservableProperty]
    private bool noResponseChecked;

    [ObservableProperty]
    private bool yesResponseChecked;

    [ObservableProperty]
    private bool notSureResponseChecked;

    [ObservableProperty]
    private bool showResponseNotSelectedErrorMessage;

    public PhysioTreatmentPlanViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IDashboardService dashboardService,
        ISystemEventService systemEventService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _dashboardService = dashboardService;
        _systemEventService = systemEventService;
        Commands.AddRange(new List<IAsyncRelayCommand> { SubmitCommand });
    }

    /// <summary>
    /// Looks up the key ClaimNumber in the notification's reference data; returns null if the
    /// notification, its map or the key is missing.
    /// </summary>
    private string ClaimNumber => Notification?.SourceReferenceKeyDat?.GetValueOrDefault(nameof(Claim.ClaimNumber));

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.PhysioTreatmentPlan_Title;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            var claims = await _dashboardService.GetDashboardClaims();
            // Matches the dashboard claims against the notification's claim number, skipping null
            // claims.
            var claim = claims.DashboardClaims?.Select(c => c.Claim).FirstOrDefault(c => c?.ClaimNumber == ClaimNumber);
            // Falls back to the bare claim number when no dashboard claim matches.
            ClaimNumberAndDOAText = claim?.DisplayName ?? ClaimNumber;
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Submit()
    {
        // The checks run in the order Yes, No, Not sure, so if several flags are true Yes wins;
        // with none true, all three parts are null.
        var (response, mainText, subText) =
            YesResponseChecked ? (SystemEventResponseConstants.PTNudgeEventTypeTxtYes, GarvorioResources.PhysioTreatmentPlan_YesResponse_MainSuccessText, GarvorioResources.PhysioTreatmentPlan_YesResponse_SubSuccessText)
            : NoResponseChecked ? (SystemEventResponseConstants.PTNudgeEventTypeTxtNo, GarvorioResources.PhysioTreatmentPlan_NoResponse_MainSuccessText, GarvorioResources.PhysioTreatmentPlan_NoResponse_SubSuccessText)
            : NotSureResponseChecked ? (SystemEventResponseConstants.PTNudgeEventTypeTxtNotSure, GarvorioResources.PhysioTreatmentPlan_NotSureResponse_MainSuccessText, GarvorioResources.PhysioTreatmentPlan_NotSureResponse_SubSuccessText)
            : (null, null, null);
        // The error flag is recomputed on each attempt, so a later valid answer hides it.
        ShowResponseNotSelectedErrorMessage = response == null;
        if (response == null)
            return;

        try
        {
            await SetIsSubmitting(true);
            // A false result becomes an exception so it reaches OnApplicationErrorOccurred like
            // any other failure.
            if (!await _systemEventService.SubmitSystemEvent(new SystemEventRequest
                {
                    ClaimNumber = ClaimNumber,
                    EventTypeCd = SystemEventConstants.PTNudgeEventTypeCd,
                    EventTypeTxt = response,
                }))
            {
                throw new InvalidOperationException("The physiotherapy answer was not recorded.");
            }
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
            // Returning here skips the thank-you alert and navigation; the finally block still
            // clears the busy state first.
            return;
        }
        finally
        {
            await SetIsSubmitting(false);
        }

        // Awaited so the home page is pushed only after the user closes the alert; by this point
        // the busy state has already been cleared.
        await NavigationService.CurrentPage().DisplayAlert(mainText, subText, GarvorioResources.PhysioTreatmentPlan_Response_ReturnToDashboardText);
        await NavigationService.ShellPushRootAsync<DetailHomePage>();
    }
}
