using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// The report's start: a verified user picks the claim the report is about, any user may start a
/// new claim (its accident date comes next), and a draft saved earlier is resumed where it
/// stopped or from the beginning.
/// </summary>
public partial class InjuryReportSelectClaimNumberViewModel : InjuryReportBaseViewModel
{
    private readonly IDashboardService _dashboardService;
    private bool _started;

    [ObservableProperty]
    private List<Claim> _claims;

    [ObservableProperty]
    private Claim _selectedClaim;

    [ObservableProperty]
    private string _claimErrorMessage;

    [ObservableProperty]
    private string _expiryWarningText;

    public bool IsVerified => CurrentUser.IsVerified;

    public InjuryReportSelectClaimNumberViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, IDashboardService dashboardService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        _dashboardService = dashboardService;
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand, VerifyAccountCommand, StartNewClaimCommand });
    }

    /// <summary>
    /// Run each time the page shows; the report starts (or its draft is offered) only the first
    /// time, so coming back to this page keeps the answers given.
    /// </summary>
    public override async Task InitializeAsync(object parameter)
    {
        if (_started)
        {
            return;
        }
        _started = true;

        InjuryReportData draft = null;
        try
        {
            await SetIsSubmitting(true);
            InjuryReportForm = new InjuryReportData();
            if (IsVerified)
            {
                var claims = await _dashboardService.GetDashboardClaims();
                Claims = claims.DashboardClaims?.Select(dashboardClaim => dashboardClaim.Claim).ToList() ?? new List<Claim>();
            }
            draft = await InjuryReportService.GetDraftReport();
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }

        if (draft != null)
        {
            await ResumeDraft(draft);
        }
    }

    /// <summary>
    /// Offers the draft: continuing opens the page it was saved on, starting from the beginning
    /// keeps its answers and stays here.
    /// </summary>
    private async Task ResumeDraft(InjuryReportData draft)
    {
        InjuryReportForm = draft;
        ExpiryWarningText = GarvorioResources.InjuryReport_ExpiryWarning;
        SelectedClaim = Claims?.FirstOrDefault(claim => claim.ClaimNumber == draft.InjuryReportClaim?.ClaimNumber);

        var continueWhereLeftOff = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.InjuryReport_ContinueFromPrompt_Title,
            GarvorioResources.InjuryReport_ContinueFromPrompt_Text,
            GarvorioResources.InjuryReport_ContinueFromPrompt_Middle,
            GarvorioResources.InjuryReport_ContinueFromPrompt_Beginning);
        if (continueWhereLeftOff && draft.CurrentViewModel != null && draft.CurrentViewModel != GetType())
        {
            await SafePushAsync(InjuryReportHelper.PageRoute(draft.CurrentViewModel));
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Next()
    {
        if (SelectedClaim == null)
        {
            ClaimErrorMessage = GarvorioResources.InjuryReport_ErrorMessage_NoClaimSelected;
            return;
        }

        ClaimErrorMessage = null;
        InjuryReportForm.InjuryReportClaim = SelectedClaim;
        await GoToPageAsync<InjuryReportWasMotorVehicleAccidentPage>();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task VerifyAccount()
    {
        return SafePushAsync("AccountVerificationPage");
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task StartNewClaim()
    {
        ClaimErrorMessage = null;
        return GoToPageAsync<InjuryReportSelectDatePage>();
    }
}
