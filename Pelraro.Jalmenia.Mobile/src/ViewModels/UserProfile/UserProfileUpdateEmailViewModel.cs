/*
 * Changes the e-mail address the user signs in with. UpdateUserName makes sure a profile is
 * loaded, validates the three fields against the current user name, and sends the old name, the
 * trimmed new one and the password. The server's code either puts a message on a field and the
 * page banner, or lets the flow go on to reload the profile, update a remembered user name,
 * confirm and close the page. Validate and the server results both set the banner through
 * ShowPageValidationError and PageInfoErrorMessage.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.AccountUpdateUserNameResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;

/// <summary>
/// Changes the user's e-mail address, which is also the user name they sign in with; the current
/// password confirms the change.
/// </summary>
public partial class UserProfileUpdateEmailViewModel : BaseViewModel
{
    private readonly IAccountService _accountService;

    [ObservableProperty]
    private string currentPassword;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCurrentPasswordErrorMessageVisible))]
    private string currentPasswordErrorMessage;

    [ObservableProperty]
    private string newUserName;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNewUserNameErrorMessageVisible))]
    private string newUserNameErrorMessage;

    [ObservableProperty]
    private string newUserNameConfirm;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNewUserNameConfirmErrorMessageVisible))]
    private string newUserNameConfirmErrorMessage;

    [ObservableProperty]
    private bool showPageValidationError;

    [ObservableProperty]
    private string pageInfoErrorMessage;

    public bool IsCurrentPasswordErrorMessageVisible => !string.IsNullOrEmpty(CurrentPasswordErrorMessage);

    public bool IsNewUserNameErrorMessageVisible => !string.IsNullOrEmpty(NewUserNameErrorMessage);

    public bool IsNewUserNameConfirmErrorMessageVisible => !string.IsNullOrEmpty(NewUserNameConfirmErrorMessage);

    public bool DisplayNeedHelp => false;

    public UserProfileUpdateEmailViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IAccountService accountService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _accountService = accountService;
        Commands.AddRange(new List<IAsyncRelayCommand> { UpdateUserNameCommand, CancelCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.UserProfileChangeEmail_Title;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task UpdateUserName()
    {
        try
        {
            // Busy is set before validation here because validation needs the user name, which may
            // first have to be fetched. The finally clears busy on every return, including the
            // early ones.
            await SetIsSubmitting(true);
            // ??= fetches the profile only when none is cached.
            CurrentUser.UserProfile ??= (await _accountService.GetUserProfile()).UserProfile;
            var userName = CurrentUser.UserProfile.UserName;
            if (!Validate(userName))
            {
                return;
            }

            // Validate has already accepted the trimmed value, so NewUserName is not null here.
            var newUserName = NewUserName.Trim();
            var response = await _accountService.UpdateUserName(userName, newUserName, CurrentPassword);
            switch (response.UpdateUserNameResponseCode)
            {
                // Only NoError goes on; every other code returns with the page still open.
                case AccountUpdateUserNameResponseCode.NoError:
                    break;
                // The server rejected the password, so the message goes on the password field, not
                // the new name.
                case AccountUpdateUserNameResponseCode.InvalidUserNameOrPassword:
                    CurrentPasswordErrorMessage = GarvorioResources.UserNameChange_PageErrorInvalidPassword;
                    ShowPageError(GarvorioResources.Global_ErrorPageValidation);
                    return;
                case AccountUpdateUserNameResponseCode.InvalidNewUserName:
                    NewUserNameErrorMessage = GarvorioResources.UserNameChange_ErrorInvalidNewUserName;
                    ShowPageError(GarvorioResources.Global_ErrorPageValidation);
                    return;
                default:
                    ShowPageError(GarvorioResources.UserNameChange_ErrorUnknown);
                    return;
            }

            // Reloaded so the shared CurrentUser holds the new user name.
            CurrentUser.UserProfile = (await _accountService.GetUserProfile()).UserProfile;
            // A remembered user name is replaced with the new one; when none is remembered,
            // nothing is stored.
            if (App.CurrentApplication.IsUserNamePersisted())
            {
                App.CurrentApplication.PersistUserName(true, newUserName);
            }
            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.UserNameChangeConfirmation_Text,
                GarvorioResources.UserNameChangeConfirmation_SubText,
                GarvorioResources.UserNameChangeConfirmation_CloseButton);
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
    /// Sets the banner text and shows it; the next Validate run resets both.
    /// </summary>
    private void ShowPageError(string message)
    {
        PageInfoErrorMessage = message;
        ShowPageValidationError = true;
    }

    private bool Validate(string userName)
    {
        // Only emptiness is checked here; whether the password is right is left to the server.
        CurrentPasswordErrorMessage = string.IsNullOrEmpty(CurrentPassword) ? GarvorioResources.UserNameChange_ErrorNoCurrentPassword : null;

        var newUserName = NewUserName?.Trim();
        // Checks stop at the first failure: empty, not a valid e-mail, then the same as the
        // current name. The last check ignores case, so a new name differing only in letter case
        // counts as unchanged.
        if (string.IsNullOrEmpty(newUserName))
            NewUserNameErrorMessage = GarvorioResources.UserNameChange_ErrorNoUserName;
        else if (!DataFormatValidationHelper.IsValidEmail(newUserName))
            NewUserNameErrorMessage = GarvorioResources.UserNameChange_ErrorInvalidNewUserName;
        else if (string.Equals(newUserName, userName, StringComparison.OrdinalIgnoreCase))
            NewUserNameErrorMessage = GarvorioResources.UserNameChange_ErrorNewCannotMatchOld;
        else
            NewUserNameErrorMessage = null;

        // The confirmation is trimmed and compared ignoring case with the trimmed new name, so
        // extra spaces or case differences still match.
        if (string.IsNullOrWhiteSpace(NewUserNameConfirm))
            NewUserNameConfirmErrorMessage = GarvorioResources.UserNameChange_ErrorConfirmUserName;
        else if (!string.Equals(NewUserNameConfirm.Trim(), newUserName, StringComparison.OrdinalIgnoreCase))
            NewUserNameConfirmErrorMessage = GarvorioResources.UserNameChange_ErrorConfirmDoesNotMatch;
        else
            NewUserNameConfirmErrorMessage = null;

        // The banner shows when any field has a message, and Validate passes only when none does.
        ShowPageValidationError = IsCurrentPasswordErrorMessageVisible || IsNewUserNameErrorMessageVisible || IsNewUserNameConfirmErrorMessageVisible;
        PageInfoErrorMessage = ShowPageValidationError ? GarvorioResources.Global_ErrorPageValidation : null;
        return !ShowPageValidationError;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Cancel()
    {
        // Only the leave button closes the page; the other keeps the form as it is.
        var leave = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.UserProfileChangeEmail_CancelClickedPopupTitle,
            GarvorioResources.UserProfileChangeEmail_CancelClickedPopupBody,
            GarvorioResources.UserProfileChangeEmail_YesLeaveButtonText,
            GarvorioResources.UserProfileChangeEmail_NoGoBackButtonText);
        if (leave)
        {
            await NavigationService.ShellPopAsync();
        }
    }
}
