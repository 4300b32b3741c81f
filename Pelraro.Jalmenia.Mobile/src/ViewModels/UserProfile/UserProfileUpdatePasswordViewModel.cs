/*
 * Changes the password and then ends the session. InitializeAsync asks the server whether a new
 * password is required and sets IsChangePasswordNotRequired from the answer; when one is required,
 * the current password is neither asked for nor sent, and the sign-out message changes.
 * UpdatePassword validates, sends the change, shows a failure on the page or, on success,
 * confirms, logs out and returns to the sign-in page through EndSession. The profile is loaded in
 * InitializeAsync because Validate compares the new password with the user name.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Messages;
using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.AccountUpdatePasswordResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;

/// <summary>
/// Changes the user's password, with the current one, or without it when the server requires a
/// new password at sign-in. The new password keeps the password rules; the user then signs in
/// again with it.
/// </summary>
public partial class UserProfileUpdatePasswordViewModel : BaseViewModel
{
    private readonly IAccountService _accountService;
    private readonly ISystemService _systemService;

    /// <summary>
    /// Starts true, so the current password is required until the server says a new password is
    /// required.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SignoutMessage))]
    private bool isChangePasswordNotRequired = true;

    [ObservableProperty]
    private string currentPassword;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCurrentPasswordErrorMessageVisible))]
    private string currentPasswordErrorMessage;

    [ObservableProperty]
    private string newPassword;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNewPasswordErrorMessageVisible))]
    private string newPasswordErrorMessage;

    [ObservableProperty]
    private string newPasswordConfirm;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNewPasswordConfirmErrorMessageVisible))]
    private string newPasswordConfirmErrorMessage;

    [ObservableProperty]
    private bool showPageValidationError;

    [ObservableProperty]
    private string pageInfoErrorMessage;

    /// <summary>
    /// The sign-out message shown differs when a new password is required by the server.
    /// </summary>
    public string SignoutMessage => IsChangePasswordNotRequired
        ? GarvorioResources.PasswordChange_SignoutMessage
        : GarvorioResources.PasswordChange_TempPasswordSignoutMessage;

    public bool IsCurrentPasswordErrorMessageVisible => !string.IsNullOrEmpty(CurrentPasswordErrorMessage);

    public bool IsNewPasswordErrorMessageVisible => !string.IsNullOrEmpty(NewPasswordErrorMessage);

    public bool IsNewPasswordConfirmErrorMessageVisible => !string.IsNullOrEmpty(NewPasswordConfirmErrorMessage);

    public bool DisplayNeedHelp => false;

    public UserProfileUpdatePasswordViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IAccountService accountService,
        ISystemService systemService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _accountService = accountService;
        _systemService = systemService;
        Commands.AddRange(new List<IAsyncRelayCommand> { UpdatePasswordCommand, CancelCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.UserProfileChangePassword_Text;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            // The server's flag is inverted into this property; if the call throws, the property
            // keeps its starting value of true.
            IsChangePasswordNotRequired = !(await _accountService.IsPasswordUpdateRequired()).RequirePasswordUpdate;
            // Loaded for Validate's user-name check; ??= keeps a profile that is already cached.
            CurrentUser.UserProfile ??= (await _accountService.GetUserProfile()).UserProfile;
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
    private async Task UpdatePassword()
    {
        // Validation runs before busy is set, so an invalid form sends nothing and only shows its
        // messages.
        if (!Validate())
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            // When a new password is required, null is sent in place of the current password.
            var response = await _accountService.UpdatePassword(IsChangePasswordNotRequired ? CurrentPassword : null, NewPassword);
            if (response.UpdatePasswordResponseCode != AccountUpdatePasswordResponseCode.NoError)
            {
                // Only InvalidPassword marks the current-password field and uses the validation
                // banner; any other failure code shows the unknown-error text instead.
                if (response.UpdatePasswordResponseCode == AccountUpdatePasswordResponseCode.InvalidPassword)
                {
                    CurrentPasswordErrorMessage = GarvorioResources.PasswordChange_PageErrorInvalidPassword;
                }
                PageInfoErrorMessage = response.UpdatePasswordResponseCode == AccountUpdatePasswordResponseCode.InvalidPassword
                    ? GarvorioResources.Global_ErrorPageValidation
                    : GarvorioResources.Global_PageErrorUnknown;
                ShowPageValidationError = true;
                return;
            }

            // The alert is awaited before logout, so the user has closed it before the session
            // ends.
            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.PasswordChangeConfirmation_Text,
                GarvorioResources.PasswordChangeConfirmation_SubText,
                GarvorioResources.PasswordChangeConfirmation_CloseButton);
            // The server logout comes before EndSession clears local state and shows the sign-in
            // page.
            await _accountService.Logout();
            await EndSession(NavigationService, NetworkCancellationService, _systemService);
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
    /// The app lets the signed-in user go, as signing out does, and shows the sign-in page.
    /// </summary>
    internal static async Task EndSession(INavigationService navigationService, INetworkCancellationService networkCancellationService, ISystemService systemService)
    {
        // The steps run in order: pending network tasks are cancelled, the token expiry and
        // authenticated HTTP client are reset, the current user is cleared, LogoutMessage goes to
        // its listeners, cancellation is reset, and the sign-in page is pushed as the root last.
        networkCancellationService.CancelOngoingTasks();
        systemService.ResetTokenExpiry();
        systemService.ResetAuthHttpClient();
        Models.CurrentUser.Instance.Clear();
        WeakReferenceMessenger.Default.Send(new LogoutMessage());
        networkCancellationService.Reset();
        await navigationService.ShellPushRootAsync<LoginPage>();
    }

    /// <summary>
    /// The new password is not the user's e-mail address, keeps the rules of
    /// DataFormatValidationHelper.IsValidPassword (each with its own message) and is not the current
    /// password.
    /// </summary>
    private bool Validate()
    {
        // Required only while the current password is asked for; otherwise its message is cleared.
        CurrentPasswordErrorMessage = IsChangePasswordNotRequired && string.IsNullOrEmpty(CurrentPassword)
            ? GarvorioResources.PasswordChange_ErrorNoCurrentPassword
            : null;

        // Checks stop at the first failure, in this order: empty, equal to the user name ignoring
        // case, under 8 characters, unsupported special characters, failing IsValidPassword, then
        // equal to the current password when that was asked for. Example: a 5-character password
        // gets only the too-short message, whatever else is wrong with it.
        if (string.IsNullOrEmpty(NewPassword))
            NewPasswordErrorMessage = GarvorioResources.PasswordChange_ErrorNoNewPassword;
        else if (string.Equals(NewPassword, CurrentUser.UserProfile?.UserName, StringComparison.OrdinalIgnoreCase))
            NewPasswordErrorMessage = GarvorioResources.PasswordChange_ErrorPasswordCannotBeEmail;
        else if (NewPassword.Length < 8)
            NewPasswordErrorMessage = GarvorioResources.PasswordChange_ErrorPasswordTooShort;
        else if (DataFormatValidationHelper.IsContainingSpecialNotSupported(NewPassword))
            NewPasswordErrorMessage = GarvorioResources.Global_ErrorPasswordInvalidChars;
        else if (!DataFormatValidationHelper.IsValidPassword(NewPassword))
            NewPasswordErrorMessage = GarvorioResources.PasswordChange_ErrorInvalidPassword;
        else if (IsChangePasswordNotRequired && NewPassword == CurrentPassword)
            NewPasswordErrorMessage = GarvorioResources.PasswordChange_ErrorNewCannotMatchOld;
        else
            NewPasswordErrorMessage = null;

        // The confirmation must equal the new password exactly, case included.
        if (string.IsNullOrEmpty(NewPasswordConfirm))
            NewPasswordConfirmErrorMessage = GarvorioResources.PasswordChange_ErrorConfirmPassword;
        else if (NewPasswordConfirm != NewPassword)
            NewPasswordConfirmErrorMessage = GarvorioResources.PasswordChange_ErrorConfirmNotMatch;
        else
            NewPasswordConfirmErrorMessage = null;

        // The banner shows when any field has a message, and Validate passes only when none does.
        ShowPageValidationError = IsCurrentPasswordErrorMessageVisible || IsNewPasswordErrorMessageVisible || IsNewPasswordConfirmErrorMessageVisible;
        PageInfoErrorMessage = ShowPageValidationError ? GarvorioResources.Global_ErrorPageValidation : null;
        return !ShowPageValidationError;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Cancel()
    {
        // Only the leave button closes the page; the other keeps the form as it is.
        var leave = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.UserProfileChangePassword_CancelClickedPopupTitle,
            GarvorioResources.UserProfileChangePassword_CancelClickedPopupBody,
            GarvorioResources.UserProfileChangePassword_YesLeaveButtonText,
            GarvorioResources.UserProfileChangePassword_NoGoBackButtonText);
        if (leave)
        {
            await NavigationService.ShellPopAsync();
        }
    }
}
