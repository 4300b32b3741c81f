/*
 * Account settings page that opens the profile, e-mail, password, direct-deposit and
 * account-deletion pages. It also lets the user turn off biometric sign-in. Each time the page
 * initializes, it reads the current user and application flags again. The settings command asks
 * for confirmation and then clears the app's biometric flag. After that it hides its own entry.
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
/// The user's account: the way to their contact information (verified users), their e-mail
/// address, password, direct deposit, biometric sign-in and deleting the account.
/// </summary>
public partial class UserAccountViewModel : BaseViewModel
{
    [ObservableProperty]
    private bool showSettings;

    /// <summary>
    /// Not observable, so the change event is raised by hand in InitializeViewModel. This keeps the
    /// entry in step if verification changes while the page is away.
    /// </summary>
    public bool ShowDirectDeposit => CurrentUser.IsVerified;

    /// <summary>
    /// The label and image are fixed, because this entry only ever turns biometric sign-in off.
    /// </summary>
    public string BiometricActionText => GarvorioResources.EnableBiometric_Title;

    public string BiometricsImage => "icon_biometrics";

    public UserAccountViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        // Every navigation command and the biometric command are added to the base list of
        // commands.
        Commands.AddRange(new List<IAsyncRelayCommand>
        {
            GoToUpdateInformationCommand, GoToUpdateEmailCommand, GoToUpdatePasswordCommand, DirectDepositCommand, SettingsCommand, GoToDeleteAccountCommand
        });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.UserAccountPage_Title;
        ShowHomeButtons = true;
        // Biometric sign-in is only turned off here; the entry shows while it is on.
        ShowSettings = App.CurrentApplication.IsBiometricAuthEnabled();
        // Raised on every initialization, because the verified flag lives on the shared current
        // user and this property does not notify on its own.
        OnPropertyChanged(nameof(ShowDirectDeposit));
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToUpdateInformation() => SafePushAsync<UserProfileLandingPage>();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToUpdateEmail() => SafePushAsync<UserProfileUpdateEmailPage>();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToUpdatePassword() => SafePushAsync<UserProfileUpdatePasswordPage>();

    /// <summary>
    /// Direct deposit is opened by route name, while the other pages are pushed by page type.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task DirectDeposit() => SafePushAsync("EftDetailsPage");

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToDeleteAccount() => SafePushAsync<UserProfileDeleteAccountPage>();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Settings()
    {
        // The accept button is the yes text, so the call returns true only when the user confirms.
        var confirmed = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.Biometric_Disable_PopupTitleText,
            GarvorioResources.Biometric_Disable_PopupBodyText,
            GarvorioResources.Global_YesButton,
            GarvorioResources.Global_NoButton);
        // Declining leaves both the app setting and the entry unchanged.
        if (!confirmed)
        {
            return;
        }

        // The app-wide setting is cleared first, then the entry is hidden. The next time the page
        // initializes, it reads the cleared setting and stays hidden.
        App.CurrentApplication.SetBiometricAuthEnabled(false);
        ShowSettings = false;
    }
}
