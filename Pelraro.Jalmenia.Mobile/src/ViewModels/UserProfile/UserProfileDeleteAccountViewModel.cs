/*
 * Collects the password for the first step of deleting the account and passes it to the
 * confirmation page under the key "Password"; nothing is sent to the server here.
 * InitializeViewModel empties the field and its error every time the page is set up, and both
 * commands use the base CanExecute as their guard.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.UserProfile;

namespace Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;

/// <summary>
/// The first step of deleting the account: what deleting means, and the user's password, which
/// the confirmation page sends with the deletion.
/// </summary>
public partial class UserProfileDeleteAccountViewModel : BaseViewModel
{
    [ObservableProperty]
    private string password;

    [ObservableProperty]
    private string passwordErrorMessage;

    /// <summary>
    /// Read from the app each time it is asked for. InitializeViewModel raises its change so the
    /// page picks up a setting changed since the last visit.
    /// </summary>
    public bool IsBiometricsLoginEnabled => App.CurrentApplication.IsBiometricAuthEnabled();

    public UserProfileDeleteAccountViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        // Both commands join the base Commands list; each also names the base CanExecute as its
        // guard.
        Commands.AddRange(new List<IAsyncRelayCommand> { DeleteAccountWithPasswordCommand, CancelCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.UserProfileDeleteAccountButton_Text;
        // Emptied on every initialization so a password from an earlier visit does not stay in the
        // field.
        Password = string.Empty;
        PasswordErrorMessage = null;
        OnPropertyChanged(nameof(IsBiometricsLoginEnabled));
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task DeleteAccountWithPassword()
    {
        // Only a null or empty password is stopped here. Any other value, whitespace included,
        // goes on to the confirmation page.
        if (string.IsNullOrEmpty(Password))
        {
            PasswordErrorMessage = GarvorioResources.ConfirmSettings_ErrorNoPassword;
            return Task.CompletedTask;
        }

        PasswordErrorMessage = null;
        // The error is cleared before leaving so it is gone when the user comes back, and the
        // password goes as the navigation parameter named "Password".
        return SafePushAsync<UserProfileDeleteAccountConfirmationPage>(nameof(Password), Password);
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Cancel() => NavigationService.ShellPopAsync();
}
