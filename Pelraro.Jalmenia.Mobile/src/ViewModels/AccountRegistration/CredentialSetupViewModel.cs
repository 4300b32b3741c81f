/*
 * Checks the e-mail address and password the new account will sign in with. It then stores them on
 * the registration handed over by the previous page and asks the server to verify them. Only a
 * NoError reply moves on to the terms page, carrying the same registration. A taken user ID is
 * shown against the e-mail field, and other codes appear only as a page-level message. Local
 * checks return before the busy state is set, so no server call is made while any field message
 * shows.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.AccountRegistration;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationVerifyCredentialInfoResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;

/// <summary>
/// The sign-in the new account will have: the e-mail address as user ID, and the password.
/// </summary>
public partial class CredentialSetupViewModel : RegistrationBaseViewModel
{
    [ObservableProperty]
    private string email;

    [ObservableProperty]
    private string emailConfirm;

    [ObservableProperty]
    private string password;

    [ObservableProperty]
    private string passwordConfirm;

    [ObservableProperty]
    private string emailErrorMessage;

    [ObservableProperty]
    private string emailConfirmErrorMessage;

    [ObservableProperty]
    private string passwordErrorMessage;

    [ObservableProperty]
    private string passwordConfirmErrorMessage;

    public CredentialSetupViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IRegistrationService registrationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, registrationService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { ValidateCredentialInfoCommand });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task ValidateCredentialInfo()
    {
        // Trimmed once and reused for the format check, the confirmation match, the password
        // comparison and the stored value; a null Email stays null and fails the empty check.
        var email = Email?.Trim();
        EmailErrorMessage = string.IsNullOrEmpty(email) ? GarvorioResources.AccountRegistration_ErrorNoEmailAddress
            : !DataFormatValidationHelper.IsValidEmail(email) ? GarvorioResources.AccountRegistration_ErrorInvalidEmail
            : null;
        EmailConfirmErrorMessage = string.IsNullOrWhiteSpace(EmailConfirm) ? GarvorioResources.AccountRegistration_ErrorConfirmEmail
            : !string.Equals(email, EmailConfirm.Trim(), StringComparison.OrdinalIgnoreCase) ? GarvorioResources.AccountRegistration_ErrorEmailsDontMatch
            : null;
        // The checks run in order and only the first failure shows: empty, under 8 characters,
        // unsupported characters, format rule, then equal to the e-mail ignoring case. For
        // example, a 7-character password reports too-short even if it also holds unsupported
        // characters.
        PasswordErrorMessage = string.IsNullOrEmpty(Password) ? GarvorioResources.AccountRegistration_ErrorNoPassword
            : Password.Length < 8 ? GarvorioResources.Global_ErrorPasswordTooShort
            : DataFormatValidationHelper.IsContainingSpecialNotSupported(Password) ? GarvorioResources.Global_ErrorPasswordInvalidChars
            : !DataFormatValidationHelper.IsValidPassword(Password) ? GarvorioResources.PasswordChange_ErrorInvalidPassword
            : string.Equals(Password, email, StringComparison.OrdinalIgnoreCase) ? GarvorioResources.AccountRegistration_ErrorPasswordCannotBeEmail
            : null;
        // Unlike the e-mail pair, the passwords must match exactly, case and spaces included,
        // because neither one is trimmed.
        PasswordConfirmErrorMessage = string.IsNullOrEmpty(PasswordConfirm) ? GarvorioResources.AccountRegistration_ErrorConfirmPassword
            : PasswordConfirm != Password ? GarvorioResources.AccountRegistration_PasswordDontMatch
            : null;
        if (EmailErrorMessage != null || EmailConfirmErrorMessage != null || PasswordErrorMessage != null || PasswordConfirmErrorMessage != null)
        {
            SetPageError(GarvorioResources.Global_ErrorPageValidation);
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            // Registration is the object received from the previous page. It is filled in rather
            // than replaced, so the earlier pages' data goes to the server together with the
            // credentials.
            Registration.Email = email;
            Registration.EmailConfirm = EmailConfirm.Trim();
            Registration.Password = Password;
            Registration.PasswordConfirm = PasswordConfirm;
            var response = await RegistrationService.VerifyCredentialInfo(Registration);
            switch (response.VerifyCredentialInfoResponseCode)
            {
                case RegistrationVerifyCredentialInfoResponseCode.NoError:
                    // The page error is cleared only on success; each failure branch below sets
                    // its own.
                    SetPageError(null);
                    await GoToNextPage<ConfirmTermsConditionsPage>();
                    break;
                case RegistrationVerifyCredentialInfoResponseCode.UserIdAlreadyExist:
                    // The address passed every local check, so the server's refusal is placed on
                    // the e-mail field and the banner points to it.
                    EmailErrorMessage = GarvorioResources.AccountRegistration_ErrorUserIdAlreadyExist;
                    SetPageError(GarvorioResources.Global_ErrorPageValidation);
                    break;
                case RegistrationVerifyCredentialInfoResponseCode.InvalidInputError:
                    SetPageError(GarvorioResources.AccountRegistration_ErrorInvalidInput);
                    break;
                default:
                    SetPageError(GarvorioResources.AccountRegistration_ErrorUnknown);
                    break;
            }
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
