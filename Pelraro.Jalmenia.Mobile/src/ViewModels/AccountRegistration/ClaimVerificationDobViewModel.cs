/*
 * Checks the date of birth and phone number entered on the page. It then sends them, with the
 * claim details collected earlier, to VerifyClaimInfo, and moves on to the credential page when
 * the claim system accepts them. Local checks and the server's answer both end up in the two error
 * messages, and any message stops the flow on this page. SetIsSubmitting is set before the call
 * and cleared in a finally block, and exceptions go to the base class.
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
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationVerifyClaimInfoResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;

/// <summary>
/// The second registration page: the worker's date of birth and phone number, checked with the
/// claim against the claim system.
/// </summary>
public partial class ClaimVerificationDobViewModel : RegistrationBaseViewModel
{
    /// <summary>
    /// Null until the user picks a date, and a null fails the local check.
    /// </summary>
    [ObservableProperty]
    private DateTime? birthDate;

    [ObservableProperty]
    private string phoneNumber;

    /// <summary>
    /// Set by the local check or by the server's answer, and null means this field has no error.
    /// </summary>
    [ObservableProperty]
    private string birthDateErrorMessage;

    /// <summary>
    /// Set only by the local phone check.
    /// </summary>
    [ObservableProperty]
    private string phoneNumberErrorMessage;

    public ClaimVerificationDobViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IRegistrationService registrationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, registrationService, analyticsService)
    {
        // Adds the generated command to the base class's Commands list.
        Commands.AddRange(new List<IAsyncRelayCommand> { ValidateEntireClaimInfoCommand });
    }

    /// <summary>
    /// The toolkit generates ValidateEntireClaimInfoCommand from this method, gated by the base
    /// class's CanExecute.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task ValidateEntireClaimInfo()
    {
        // Registration must hold an ExistingClaimRegistration here, because the cast throws
        // InvalidCastException otherwise and sits outside the try block.
        var registration = (ExistingClaimRegistration)Registration;
        // The birth date must fall strictly before the accident date. With an accident on 3 March,
        // a birth date of 3 March fails and 2 March passes.
        BirthDateErrorMessage = BirthDate == null ? GarvorioResources.AccountRegistration_ErrorDateOfBirth
            : BirthDate.Value.Date >= registration.AccidentDate ? GarvorioResources.AccountRegistration_ErrorBirthDateAfterAccident
            : null;
        // Blank input is rejected before the validator runs, and the validator sees the trimmed
        // text, so surrounding spaces do not fail it.
        PhoneNumberErrorMessage = string.IsNullOrWhiteSpace(PhoneNumber) || !DataFormatValidationHelper.IsValidPhoneNumber(PhoneNumber.Trim())
            ? GarvorioResources.AccountRegistration_ErrorPhoneNumber : null;
        // Both fields are checked before returning, so the user sees every local error at once.
        if (BirthDateErrorMessage != null || PhoneNumberErrorMessage != null)
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            // BirthDate is non-null here because the null case returned above, and only its date
            // part is stored.
            registration.BirthDate = BirthDate.Value.Date;
            // The phone number is stored trimmed, matching the text that passed validation.
            registration.PhoneNumber = PhoneNumber.Trim();
            // This page shows no page-level error, so the claim system's answer is given under the
            // date of birth, the field it was checked with.
            var response = await RegistrationService.VerifyClaimInfo(registration);
            BirthDateErrorMessage = response.VerifyClaimInfoResponseCode switch
            {
                RegistrationVerifyClaimInfoResponseCode.NoError => null,
                RegistrationVerifyClaimInfoResponseCode.InvalidInputError => GarvorioResources.AccountRegistration_ErrorNotFound,
                RegistrationVerifyClaimInfoResponseCode.ClaimantAlreadyRegisteredError => GarvorioResources.AccountRegistration_ErrorAlreadyRegistered,
                RegistrationVerifyClaimInfoResponseCode.RegistrationAttemptsExceeded => GarvorioResources.AccountRegistration_ErrorAttemptsExceeded,
                _ => GarvorioResources.AccountRegistration_ErrorUnknown,
            };
            // Only NoError leaves the message null, so only then does the flow go on to
            // CredentialSetupPage.
            if (BirthDateErrorMessage == null)
            {
                await GoToNextPage<CredentialSetupPage>();
            }
        }
        catch (Exception ex)
        {
            // The page stays where it is, and the exception goes to the base class's handler.
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // A finally block runs on every exit from the try, including after an exception, so
            // the submitting state is cleared each time.
            await SetIsSubmitting(false);
        }
    }
}
