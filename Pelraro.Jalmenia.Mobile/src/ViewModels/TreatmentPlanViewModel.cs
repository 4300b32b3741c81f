/*
 * Loads the user's treatment plans, either all of them or those of the claim passed under the
 * "ClaimContext" key. Each plan is then sorted into an active list or a completed list. The plans
 * and the pre-authorization are fetched one after the other in InitializeAsync. The counts and
 * messages that the page binds to are refreshed by hand after the lists are refilled.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The user's treatment plans (of one claim when a Claim is given): active and pending ones,
/// completed ones under the recent history, and any pre-authorized treatment.
/// </summary>
[QueryProperty(nameof(Claim), "ClaimContext")]
public partial class TreatmentPlanViewModel : BaseViewModel
{
    private readonly ITreatmentPlanService _treatmentPlanService;

    /// <summary>
    /// Filled from the "ClaimContext" query key. When it is null, all plans are loaded and any
    /// pre-authorization is shown.
    /// </summary>
    public Claim Claim { get; set; }

    public ObservableCollection<TreatmentPlanListViewModel> ActiveTreatmentPlans { get; } = new();

    public ObservableCollection<TreatmentPlanListViewModel> CompletedTreatmentPlans { get; } = new();

    /// <summary>
    /// These three flags are computed and raise no change events on their own. InitializeAsync
    /// raises the events for them after filling the lists.
    /// </summary>
    public bool HasTreatmentPlans => ActiveTreatmentPlans.Count > 0;

    public bool HasCompletedTreatmentPlans => CompletedTreatmentPlans.Count > 0;

    public bool ShowNoPlansMessage => !HasTreatmentPlans && !HasCompletedTreatmentPlans;

    [ObservableProperty]
    private bool historyExpanded;

    [ObservableProperty]
    private bool showPreAuthMessage;

    [ObservableProperty]
    private string preAuthMessage;

    public TreatmentPlanViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        ITreatmentPlanService treatmentPlanService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _treatmentPlanService = treatmentPlanService;
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.TreatmentPlans_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            var plans = Claim == null
                ? await _treatmentPlanService.GetTreatmentPlans()
                : await _treatmentPlanService.GetTreatmentPlansByClaim(Claim.ClaimNumber);
            // The lists are cleared first, so opening the page again replaces the plans instead of
            // adding them twice.
            ActiveTreatmentPlans.Clear();
            CompletedTreatmentPlans.Clear();
            foreach (var plan in plans)
            {
                // Only Complete goes to the history list. Pending and every other status go to the
                // active list.
                if (plan.Status == TreatmentPlanStatus.Complete)
                    CompletedTreatmentPlans.Add(new TreatmentPlanListViewModel(plan));
                else
                    ActiveTreatmentPlans.Add(new TreatmentPlanListViewModel(plan));
            }
            // Collection changes do not notify these derived flags, so each one is raised
            // explicitly here.
            OnPropertyChanged(nameof(HasTreatmentPlans));
            OnPropertyChanged(nameof(HasCompletedTreatmentPlans));
            OnPropertyChanged(nameof(ShowNoPlansMessage));

            // A failure here is caught below. The plan lists that were already filled stay on
            // screen.
            var (isPreAuthorized, preAuthorizedTreatment) = await _treatmentPlanService.GetTreatmentPreAuth();
            // The message needs a pre-authorization flag and an object. On a claim's page, the
            // claim numbers must also match, so a pre-authorization on a different claim stays
            // hidden.
            ShowPreAuthMessage = isPreAuthorized && preAuthorizedTreatment != null
                && (Claim == null || Claim.ClaimNumber == preAuthorizedTreatment.ClaimNumber);
            // A null expiration date formats as an empty value in the message. Otherwise the date
            // is written with the full month name.
            PreAuthMessage = ShowPreAuthMessage
                ? string.Format(GarvorioResources.TreatmentPlans_PreAuthMessage, preAuthorizedTreatment.ClaimNumber, preAuthorizedTreatment.PreAuthExpiration?.ToString("MMMM d, yyyy"))
                : null;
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

    /// <summary>
    /// Unlike other pages, these commands have no CanExecute guard.
    /// </summary>
    [RelayCommand]
    private Task GoToFindProvider() => SafePushAsync("FindProviderLandingPage");

    [RelayCommand]
    private Task ButtonGoToContactUs() => SafePushAsync("GeneralContactPage");
}
