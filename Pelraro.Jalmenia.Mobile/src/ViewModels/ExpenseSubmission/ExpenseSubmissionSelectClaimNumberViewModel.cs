/*
 * Loads the user's claims into a picker, preselects one and starts the expense submission flow for
 * the chosen claim. InitializeAsync resets the static ExpenseSubmissionData shared by the
 * submission pages. It then calls Refresh, which fetches the claims and picks a default. Refresh
 * may also warn when Wi-Fi is unavailable and may push the education page, at most once per
 * instance. StartExpenseSubmission stores the chosen claim in that shared data before opening the
 * terms page, and a logout message received through the weak messenger replaces the shared data
 * with an empty submission.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Pelraro.Jalmenia.Mobile.Exceptions;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Messages;
using Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;

[QueryProperty(nameof(ClaimContext), "ClaimContext")]
public partial class ExpenseSubmissionSelectClaimNumberViewModel : ExpenseSubmissionBaseViewModel, IRecipient<LogoutMessage>
{
    private readonly IClaimService _claimService;
    private readonly IConnectivityService _connectivityService;

    /// <summary>
    /// Set on the first Refresh that gets past the Wi-Fi check, so the recent-expense lookup and
    /// the education page happen at most once for this instance.
    /// </summary>
    private bool _isPageLoaded = false;

    [ObservableProperty]
    private Claim _selectedClaim;

    /// <summary>
    /// Claim number taken from ClaimContext; when set, Refresh preselects the claim with this
    /// number instead of the primary claim.
    /// </summary>
    private string _trySelectNumber;

    [ObservableProperty]
    private Claims _claims;

    [ObservableProperty]
    private Claim _claimContext;
    /// <summary>
    /// True when the page was opened with a ClaimContext; declining the Wi-Fi warning then pops one
    /// page instead of returning to the home page.
    /// </summary>
    private bool CameFromClaim = false;

    /// <summary>
    /// Drives the error label: when StartExpenseSubmission sets the message it turns true, and
    /// clearing it to empty hides the label; the attribute on the field raises change notification
    /// for this property.
    /// </summary>
    public bool IsClaimNumberErrorMessageVisible => !string.IsNullOrEmpty(ClaimNumberErrorMessage);

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsClaimNumberErrorMessageVisible))]
    private string _claimNumberErrorMessage;

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);

            await base.InitializeAsync(parameter);

            // A non-null ClaimContext means navigation came from a specific claim, so its number
            // is remembered for preselection and the home buttons are hidden.
            if (ClaimContext != null)
            {
                _trySelectNumber = ClaimContext.ClaimNumber;
                CameFromClaim = true;
                ShowHomeButtons = false;
            }

            // Every initialization starts a fresh submission with an empty expense list, dropping
            // whatever an earlier run left in the shared static.
            ExpenseSubmissionBaseViewModel.ExpenseSubmissionData = new()
            {
                ExpenseData = new List<Expense>(),
            };

            await Refresh();
        }
        catch (Exception e)
        {
            OnApplicationErrorOccurred(e);
        }
        finally
        {
            // Runs after errors as well, so the page never stays in the submitting state.
            await SetIsSubmitting(false);
        }
    }

    public ExpenseSubmissionSelectClaimNumberViewModel(
        IClaimService claimService,
        IConnectivityService connectivityService,
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _claimService = claimService;
        _connectivityService = connectivityService;
        SetupCommands();
    }

    private void SetupCommands()
    {
        Commands.AddRange(
            new List<IAsyncRelayCommand>()
            {
                StartExpenseSubmissionCommand,
                GoToExpenseHistoryCommand,
            });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();

        // The weak messenger does not keep this view model alive. Logout then clears the shared
        // in-progress submission data. This runs on every navigation to the page, so it registers
        // once.
        if (!WeakReferenceMessenger.Default.IsRegistered<LogoutMessage>(this))
        {
            WeakReferenceMessenger.Default.Register<LogoutMessage>(this);
        }
        ShowHomeButtons = true;
    }

    private void OnAppLogout()
    {
        ExpenseSubmissionBaseViewModel.ExpenseSubmissionData = new() { ExpenseData = new List<Expense>() };
    }

    private async Task Refresh()
    {
        try
        {
            Claims = await _claimService.GetClaims();

            if (Claims == null)
            {
                // A null result is reported as an authorization error through the catch below
                // rather than leaving Claims empty.
                throw new UnauthorizedException(ColResources.Error_CannotRetrieveClaims);
            }

            // With one claim it is selected outright. With three claims and _trySelectNumber "A1",
            // the claim numbered "A1" is chosen, or null if none matches. With zero claims
            // SelectedClaim is left as it was. SingleOrDefault throws if several claims match, and
            // the catch reports that.
            if (Claims.Count is 1)
            {
                SelectedClaim = Claims.FirstOrDefault();
            }
            else if (Claims.Count > 1)
            {
                SelectedClaim = _trySelectNumber != null
                    ? Claims.SingleOrDefault(claim => claim.ClaimNumber.Equals(_trySelectNumber))
                    : Claims.SingleOrDefault(claim => claim.IsPrimaryClaim);
            }

            if (!_connectivityService.IsWifiAvailable())
            {
                bool shouldContinue = await Shell.Current.DisplayAlert(
                    title: ColResources.ExpenseSubmission_WifiWarning_Title,
                    message: ColResources.ExpenseSubmission_WifiWarning_Body,
                    accept: ColResources.ExpenseSubmission_WifiWarning_Positive,
                    cancel: ColResources.ExpenseSubmission_WifiWarning_Negative);

                // Recorded whichever button the user presses, so later pages can tell the warning
                // was already shown.
                ExpenseSubmissionBaseViewModel.ExpenseSubmissionData.WifiWarningShown = true;

                if (!shouldContinue)
                {
                    if (CameFromClaim)
                    {
                        // Returning here skips the education check, leaving _isPageLoaded false.
                        await NavigationService.ShellPopAsync(1);
                        return;
                    }

                    await NavigationService.ShellPushRootAsync<DetailHomePage>();
                    return;
                }
            }

            if (!_isPageLoaded)
            {
                _isPageLoaded = true;

                // Only users without a recent submission get the education page pushed on top of
                // this one.
                if (!await _claimService.UserHasSubmittedRecentExpense())
                {
                    await NavigationService.ShellPushAsync<ExpenseSubmissionEducationPage>(false);
                }
            }
        }
        catch (Exception e)
        {
            OnApplicationErrorOccurred(e);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task StartExpenseSubmission()
    {
        // Without a selected claim the flow does not advance; the error message is shown instead.
        if (SelectedClaim != null)
        {
            // Later pages read the claim from the shared submission data, so it must be stored
            // before navigating.
            ExpenseSubmissionBaseViewModel.ExpenseSubmissionData.ExpenseSubmissionClaim = SelectedClaim;
            ClaimNumberErrorMessage = string.Empty;
            await this.SafePushAsync<ExpenseSubmissionTermsAndConditionsPage>();
        }
        else
        {
            ClaimNumberErrorMessage = ColResources.ExpenseSubmission_ClaimNumber_Error;
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task GoToExpenseHistory()
    {
        try
        {
            await SetIsSubmitting(true);

            await NavigationService.ShellPushAsync<ExpenseSubmissionHistoryPage>(false);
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

    /// <summary>
    /// Called by the weak messenger for each LogoutMessage once InitializeViewModel has registered
    /// this instance.
    /// </summary>
    public void Receive(LogoutMessage message)
    {
        OnAppLogout();
    }
}
