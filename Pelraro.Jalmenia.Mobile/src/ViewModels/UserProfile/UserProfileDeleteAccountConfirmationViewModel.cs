/*
 * The account is deleted with the password received by query and the user name from the cached
 * profile. The profile is fetched first only if it is missing. Any failing code shows an alert and
 * pops one page. On success, the session is ended through the password view model's shared
 * routine. IsSubmitting is raised around the whole sequence.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.DeleteAccountResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;

/// <summary>
/// The last step of deleting the account: the server deletes it with the password the user gave
/// (query key "Password"), and the app returns to the sign-in page; a wrong password goes back to
/// the password.
/// </summary>
[QueryProperty(nameof(Password), nameof(Password))]
public partial class UserProfileDeleteAccountConfirmationViewModel : BaseViewModel
{
    private readonly IAccountService _accountService;
    private readonly ISystemService _systemService;

    [ObservableProperty]
    private string password;

    public UserProfileDeleteAccountConfirmationViewModel(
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
        Commands.AddRange(new List<IAsyncRelayCommand> { DeleteAccountCommand, CancelCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.UserProfileDeleteAccountButton_Text;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task DeleteAccount()
    {
        try
        {
            await SetIsSubmitting(true);
            // The fetched profile is stored on CurrentUser, so later pages reuse it instead of
            // asking again.
            CurrentUser.UserProfile ??= (await _accountService.GetUserProfile()).UserProfile;
            var response = await _accountService.DeleteAccount(CurrentUser.UserProfile.UserName, Password);
            // Every code other than Ok gets the invalid password message, whatever the server's
            // reason was.
            if (response.DeleteAccountResponseCode != DeleteAccountResponseCodes.Ok)
            {
                await NavigationService.CurrentPage().DisplayAlert(
                    GarvorioResources.UserProfileDeleteAccountButton_Text,
                    GarvorioResources.ConfirmSettings_ErrorInvalidPassword,
                    GarvorioResources.Global_OkButton);
                // Only one page is popped, so the user lands on the previous page to retry.
                await NavigationService.ShellPopAsync();
                return;
            }

            // The server has ended the session with the account, so there is nothing to sign out of.
            await UserProfileUpdatePasswordViewModel.EndSession(NavigationService, NetworkCancellationService, _systemService);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // This runs in finally so the commands come back after success, failure, an exception
            // or the early return.
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// Cancel pops two pages, this one and the one before it, without calling the server.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Cancel() => NavigationService.ShellPopAsync(2);
}
