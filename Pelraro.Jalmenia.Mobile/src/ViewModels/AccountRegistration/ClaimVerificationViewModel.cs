/*
 * Collects the claim number, date of accident and the worker's confirmation that the claim is
 * their own, and checks them on the device. When all three pass, it starts a new
 * ExistingClaimRegistration and pushes the date-of-birth page with it as the "Registration" query
 * parameter. Nothing is sent to the server from this page. The other command leaves for the
 * no-claim form instead, and both commands are disabled through the shared busy state while a
 * submission runs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.AccountRegistration;
using Pelraro.Jalmenia.SecureProxy.Api.Models.Registration;

namespace Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;

/// <summary>
/// The first registration page: the claim number and date of accident of the worker's claim.
/// </summary>
public partial class ClaimVerificationViewModel : RegistrationBaseViewModel
{
    [ObservableProperty]
    private string claimNumber;

    [ObservableProperty]
    private DateTime? accidentDate;

    [ObservableProperty]
    private bool isWorkerIdentityAccepted;

    [ObservableProperty]
    private string claimNumberErrorMessage;

    [ObservableProperty]
    private string accidentDateErrorMessage;

    [ObservableProperty]
    private string workerStatusConfirmErrorMessage;

    public ClaimVerificationViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IRegistrationService registrationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, registrationService, analyticsService)
    {
        // Listing both commands in Commands lets SetIsSubmitting refresh their CanExecute, so
        // neither can start while the page is busy.
        Commands.AddRange(new List<IAsyncRelayCommand> { ValidateInitialClaimInfoCommand, NoClaimSetupCommand });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task ValidateInitialClaimInfo()
    {
        ClaimNumberErrorMessage = string.IsNullOrWhiteSpace(ClaimNumber) ? GarvorioResources.AccountRegistration_ErrorNoClaimNumber
            : !DataFormatValidationHelper.IsValidClaimNumber(ClaimNumber.Trim()) ? GarvorioResources.AccountRegistration_ErrorInvalidClaimNumber
            : null;
        // Only the date part is compared, so an accident dated today passes and only tomorrow or
        // later is refused.
        AccidentDateErrorMessage = AccidentDate == null ? GarvorioResources.AccountRegistration_ErrorInvalidInput
            : AccidentDate.Value.Date > DateTime.Today ? GarvorioResources.AccountRegistration_ErrorDoaAfterToday
            : null;
        WorkerStatusConfirmErrorMessage = IsWorkerIdentityAccepted ? null : GarvorioResources.AccountRegistration_ErrorMustUseOwnClaim;
        // Every field gets its own message first so all problems show at once; the page-level
        // banner is added when at least one is set.
        if (ClaimNumberErrorMessage != null || AccidentDateErrorMessage != null || WorkerStatusConfirmErrorMessage != null)
        {
            SetPageError(GarvorioResources.Global_ErrorPageValidation);
            return;
        }
        SetPageError(null);

        try
        {
            await SetIsSubmitting(true);
            // A fresh object replaces whatever registration the page held, so resubmitting starts
            // the chain over with these values; the claim number is stored trimmed, just as it was
            // checked.
            Registration = new ExistingClaimRegistration
            {
                ClaimNumber = ClaimNumber.Trim(),
                AccidentDate = AccidentDate.Value.Date,
                IsWorkerIdentityAccepted = IsWorkerIdentityAccepted,
            };
            await GoToNextPage<ClaimVerificationDobPage>();
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // Runs even after a failed navigation, so both commands are enabled again.
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task NoClaimSetup() => SafePushAsync<NoClaimSetupPage>();
}
