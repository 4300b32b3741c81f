/*
 * Checks an e-mail address and a date of birth locally, then calls IAccountService.ForgotPassword
 * with the trimmed address and the date part of the birth date. Validation failures and any
 * response other than NoError are shown through ErrorMessage. On success an alert confirms the
 * request and the page is popped. MaximumDate exposes today, the same upper bound that Validate
 * enforces on the birth date.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.AccountForgotPasswordResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// Asks the server to e-mail password reset instructions to a user named by e-mail address and
/// date of birth.
/// </summary>
public partial class ForgotPasswordViewModel : BaseViewModel
{
    private readonly IAccountService _accountService;

    [ObservableProperty]
    private string emailAddress;

    [ObservableProperty]
    private DateTime? dateOfBirth;

    [ObservableProperty]
    private string errorMessage;

    /// <summary>
    /// Computed on each read rather than stored.
    /// </summary>
    public DateTime MaximumDate => DateTime.Today;

    public ForgotPasswordViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IAccountService accountService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _accountService = accountService;
        Commands.AddRange(new List<IAsyncRelayCommand> { SubmitCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.ForgotPassword_Title;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Submit()
    {
        // Validate returns null when every field passes, so an earlier message is cleared on each
        // attempt. A non-null message stops here with no server call and no submitting state.
        ErrorMessage = Validate();
        if (ErrorMessage != null)
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            // EmailAddress and DateOfBirth.Value are non-null here because Validate rejected blank
            // and null values. .Date turns a value with a time of day into midnight of that day.
            var response = await _accountService.ForgotPassword(EmailAddress.Trim(), DateOfBirth.Value.Date);
            if (response.ForgotPasswordResponseCode != AccountForgotPasswordResponseCode.NoError)
            {
                // Every response code other than NoError gets this one message, and the page stays
                // open for another try.
                ErrorMessage = GarvorioResources.ForgotPassword_ErrorInvalidUserNameOrPassword;
                return;
            }

            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.ForgotPasswordConfirmation_Text,
                GarvorioResources.ForgotPasswordConfirmation_SubText,
                GarvorioResources.ForgotPasswordConfirmation_CloseButton);
            // The page is popped only after the user dismisses the confirmation alert.
            await NavigationService.ShellPopAsync();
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
    /// Returns the first failure in this order: blank address, malformed address (checked after
    /// trimming), then a missing or future birth date. Today itself passes, because the comparison
    /// is strictly greater than.
    /// </summary>
    private string Validate()
    {
        if (string.IsNullOrWhiteSpace(EmailAddress))
            return GarvorioResources.ForgotPassword_ErrorNoEmail;
        if (!DataFormatValidationHelper.IsValidEmail(EmailAddress.Trim()))
            return GarvorioResources.ForgotPassword_ErrorInvalidEmail;
        if (DateOfBirth == null || DateOfBirth.Value.Date > DateTime.Today)
            return GarvorioResources.ForgotPassword_ErrorInvalidBirthDate;
        return null;
    }
}
