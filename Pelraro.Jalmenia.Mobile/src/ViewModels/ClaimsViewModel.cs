/*
 * Loads the user's claims and treatment plans, then rebuilds AllClaims with one item per claim,
 * each showing how many active treatment plans the claim has. The list is rebuilt on first load,
 * on refresh and after the primary claim changes. Tapping an item pushes the detail page with the
 * claim under the key "Claim", which matches the QueryProperty of ClaimsDetailViewModel. The star
 * asks the user to confirm, then sends either this claim's number or null to the claim service,
 * and reloads the list so it shows what the service now reports.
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
/// The user's claims: a claim opens its detail, and its star makes it (or stops it being) the
/// primary claim.
/// </summary>
public partial class ClaimsViewModel : BaseViewModel
{
    private readonly IClaimService _claimService;
    private readonly ITreatmentPlanService _treatmentPlanService;

    /// <summary>
    /// There is no setter, so the same collection instance is cleared and refilled. Bindings keep
    /// pointing at it.
    /// </summary>
    public ObservableCollection<ClaimListItemViewModel> AllClaims { get; } = new();

    /// <summary>
    /// Refresh only sets this back to false. No code in this class sets it to true.
    /// </summary>
    [ObservableProperty]
    private bool isRefreshing;

    public ClaimsViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IClaimService claimService,
        ITreatmentPlanService treatmentPlanService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _claimService = claimService;
        _treatmentPlanService = treatmentPlanService;
        Commands.AddRange(new List<IAsyncRelayCommand> { ClaimTappedCommand, SetPrimaryClaimCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Claims_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            await LoadClaims();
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

    private async Task LoadClaims()
    {
        // Both calls finish before the list is cleared, so if either one throws, the list shown
        // before stays in place.
        var claims = await _claimService.GetClaims();
        var treatmentPlans = await _treatmentPlanService.GetTreatmentPlans();
        AllClaims.Clear();
        // A null result from the claim service leaves the list empty after the clear.
        foreach (var claim in claims ?? new Claims())
        {
            // The count is per claim number and includes only Active plans. For example, a claim
            // with two Active plans and one plan in another status gets 2, and Active plans of
            // other claims are not counted.
            var activeTreatmentPlans = treatmentPlans.Count(p => p.ClaimNumber == claim.ClaimNumber && p.Status == TreatmentPlanStatus.Active);
            // The message text is built even when the count is zero. ShowTreatmentPlansMessage is
            // what hides it in that case.
            AllClaims.Add(new ClaimListItemViewModel
            {
                Claim = claim,
                ActiveTreatmentPlansMessage = $"{GarvorioResources.TreatmentPlans_Title}: {string.Format(GarvorioResources.TreatmentPlans_ActiveCountSubLabel, activeTreatmentPlans)}",
                ShowTreatmentPlansMessage = activeTreatmentPlans > 0,
            });
        }
    }

    [RelayCommand]
    private async Task Refresh()
    {
        try
        {
            await LoadClaims();
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // IsRefreshing is reset in finally, so the refresh indicator stops after a failure as
            // well. Refresh does not touch the busy flag.
            IsRefreshing = false;
        }
    }

    /// <summary>
    /// The page leaves: the list is emptied, so the claim selected in it is not kept for the next
    /// visit.
    /// </summary>
    [RelayCommand]
    private void ClearClaims()
    {
        AllClaims.Clear();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task ClaimTapped(ClaimListItemViewModel item)
    {
        // A null item does nothing.
        if (item == null)
            return;
        // nameof(Claim) evaluates to "Claim", the key that ClaimsDetailViewModel's QueryProperty
        // receives.
        await SafePushAsync("ClaimsDetailPage", new Dictionary<string, object> { { nameof(Claim), item.Claim } });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task SetPrimaryClaim(ClaimListItemViewModel item)
    {
        // The current state is read before the dialog opens, and this one flag picks the header,
        // body and accept text and also the value sent below.
        var isPrimary = item.Claim.IsPrimaryClaim;
        var confirmed = await NavigationService.CurrentPage().DisplayAlert(
            isPrimary ? GarvorioResources.Claims_DeselectPrimaryClaim_Header : GarvorioResources.Claims_SelectPrimaryClaim_Header,
            isPrimary ? GarvorioResources.Claims_DeselectPrimaryClaim_Body : GarvorioResources.Claims_SelectPrimaryClaim_Body,
            isPrimary ? GarvorioResources.Claims_DeselectPrimaryClaim_Accept : GarvorioResources.Claims_SelectPrimaryClaim_Accept,
            GarvorioResources.Global_CancelButton);
        // If the user cancels, nothing is sent and the list is not reloaded.
        if (!confirmed)
            return;

        try
        {
            await SetIsSubmitting(true);
            // A claim that is already primary sends null, which deselects it. Any other claim
            // sends its own number. For example, tapping the star of the starred claim sends null.
            await _claimService.SetPrimaryClaim(isPrimary ? null : item.Claim.ClaimNumber);
            // The list is reloaded instead of flipping IsPrimaryClaim locally, so the stars shown
            // match the service's state.
            await LoadClaims();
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
}
