/*
 * Lets a signed-in user whose account is unverified link it to a claim with the claim number, date
 * of accident and their date of birth. Each field message has an Is...Visible flag that is raised
 * whenever the message changes, and the page banner works the same way. Valid input is sent in one
 * server call. Success marks the current user verified and returns home, while every other reply
 * code maps to a banner message. Unlike the registration pages, it keeps its own service field and
 * banner state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationVerifyUnverifiedUserResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// A signed-in unverified user verifies the account with a claim: its number, the date of
/// accident and the user's date of birth.
/// </summary>
public partial class AccountVerificationViewModel : BaseViewModel
{
    private readonly IRegistrationService _registrationService;

    [ObservableProperty] private string claimNumber;
    [ObservableProperty] private DateTime? accidentDate;
    [ObservableProperty] private DateTime? birthDate;
    [ObservableProperty] private bool isWorkerIdentityAccepted;

    /// <summary>
    /// NotifyPropertyChangedFor raises each Visible flag together with its message, since the flag
    /// is computed and has no notification of its own.
    /// </summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(IsClaimNumberErrorMessageVisible))] private string claimNumberErrorMessage;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(IsAccidentDateErrorMessageVisible))] private string accidentDateErrorMessage;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(IsBirthDateErrorMessageVisible))] private string birthDateErrorMessage;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(IsWorkerStatusConfirmErrorMessageVisible))] private string workerStatusConfirmErrorMessage;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(IsPageErrorVisible))] private string pageInfoErrorMessage;

    public bool IsClaimNumberErrorMessageVisible => ClaimNumberErrorMessage != null;
    public bool IsAccidentDateErrorMessageVisible => AccidentDateErrorMessage != null;
    public bool IsBirthDateErrorMessageVisible => BirthDateErrorMessage != null;
    public bool IsWorkerStatusConfirmErrorMessageVisible => WorkerStatusConfirmErrorMessage != null;
    public bool IsPageErrorVisible => PageInfoErrorMessage != null;
    /// <summary>
    /// The help link stays hidden on this page, while the registration pages show it.
    /// </summary>
    public bool DisplayNeedHelp => false;

    public AccountVerificationViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IRegistrationService registrationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _registrationService = registrationService;
        Commands.AddRange(new List<IAsyncRelayCommand> { VerifyAccountCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.AccountVerification_Title;
        // This page sits inside the signed-in app, so the bottom home buttons are shown.
        ShowHomeButtons = true;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task VerifyAccount()
    {
        ClaimNumberErrorMessage = string.IsNullOrWhiteSpace(ClaimNumber) ? GarvorioResources.AccountRegistration_ErrorNoClaimNumber
            : !DataFormatValidationHelper.IsValidClaimNumber(ClaimNumber.Trim()) ? GarvorioResources.AccountRegistration_ErrorInvalidClaimNumber
            : null;
        AccidentDateErrorMessage = AccidentDate == null ? GarvorioResources.AccountRegistration_ErrorInvalidInput
            : AccidentDate.Value.Date > DateTime.Today ? GarvorioResources.AccountRegistration_ErrorDoaAfterToday
            : null;
        // The birth date must come before the accident date: if both are 2020-03-10, the message
        // shows. When the accident date is missing, only a missing birth date is caught here, and
        // that case is already stopped by the accident date's own message.
        BirthDateErrorMessage = BirthDate == null || (AccidentDate != null && BirthDate.Value.Date >= AccidentDate.Value.Date)
            ? GarvorioResources.AccountVerification_ErrorBirthDate : null;
        WorkerStatusConfirmErrorMessage = IsWorkerIdentityAccepted ? null : GarvorioResources.AccountRegistration_ErrorMustUseOwnClaim;
        // Any field message stops the call before the busy state is set; the banner then shows the
        // general validation text.
        if (ClaimNumberErrorMessage != null || AccidentDateErrorMessage != null || BirthDateErrorMessage != null || WorkerStatusConfirmErrorMessage != null)
        {
            PageInfoErrorMessage = GarvorioResources.Global_ErrorPageValidation;
            return;
        }
        // Clearing the banner before sending keeps a message from an earlier reply from staying
        // beside the new result.
        PageInfoErrorMessage = null;

        try
        {
            await SetIsSubmitting(true);
            // Only the date parts are sent, and the claim number goes trimmed, just as it was
            // checked.
            var response = await _registrationService.VerifyUnverifiedUser(new VerifyUnverifiedRegistration
            {
                ClaimNumber = ClaimNumber.Trim(),
                DateOfAccident = AccidentDate.Value.Date,
                DateOfBirth = BirthDate.Value.Date,
            });
            switch (response.VerifyUnverifiedUserResponseCode)
            {
                case RegistrationVerifyUnverifiedUserResponseCode.Ok:
                // A reply saying the account is already verified is treated as success, with the
                // same confirmation and return home.
                case RegistrationVerifyUnverifiedUserResponseCode.AccountIsVerified:
                    // The shared current user is updated before the alert, so pages reached
                    // afterwards see the verified state.
                    CurrentUser.IsVerified = true;
                    await NavigationService.CurrentPage().DisplayAlert(
                        GarvorioResources.AccountVerification_ConfirmationTitle,
                        GarvorioResources.AccountVerification_ConfirmationText,
                        GarvorioResources.AccountVerification_GotoDashboard);
                    // The home page is pushed as root only after the user dismisses the
                    // confirmation.
                    await NavigationService.ShellPushRootAsync<DetailHomePage>();
                    break;
                // The three codes meaning the details could not be matched share one message.
                case RegistrationVerifyUnverifiedUserResponseCode.UnableToVerifyUser:
                case RegistrationVerifyUnverifiedUserResponseCode.UnableToVerifyUser_UserDoesNotExist:
                case RegistrationVerifyUnverifiedUserResponseCode.InvalidOrMissingUserAccountDetail:
                    PageInfoErrorMessage = GarvorioResources.AccountVerification_UnableToVerifyUserError;
                    break;
                case RegistrationVerifyUnverifiedUserResponseCode.UnableToVerify_VerifiedUserAlreadyExists:
                case RegistrationVerifyUnverifiedUserResponseCode.RegisteredUserAlreadyExists:
                    PageInfoErrorMessage = GarvorioResources.AccountVerification_VerifiedUserAlreadyExists;
                    break;
                // Too many attempts gets its own message; the entered values stay on the form.
                case RegistrationVerifyUnverifiedUserResponseCode.VerificationAttempts_Exceeds_MaxAttempts:
                    PageInfoErrorMessage = GarvorioResources.AccountVerification_AttemptsExceeded;
                    break;
                // Any code not listed above shows the generic server error.
                default:
                    PageInfoErrorMessage = GarvorioResources.AccountVerification_ServerError;
                    break;
            }
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // Re-enables the command whether the reply succeeded, failed or threw.
            await SetIsSubmitting(false);
        }
    }
}
