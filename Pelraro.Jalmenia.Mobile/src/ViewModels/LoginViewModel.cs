/*
 * Drives sign-in. InitializeAsync reads the server's client configuration to show maintenance
 * messages, decide whether sign-in is allowed and refresh shared contact details. Login then
 * checks the entries, signs in through the Okta client and routes the user on. IsLoginEnabled is
 * the state the two share: the configuration or an outdated app turns it off, and Login refuses
 * while it is off.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Okta.Maui;
using Pelraro.ClientServices.Api.Models.Models;
using Pelraro.ClientServices.Api.Models.ResponseModels;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Settings;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.AccountRegistration;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The sign-in page: the system's maintenance state, the user name (remembered when the user asks
/// for it) and password, and signing in through the identity provider's client.
/// </summary>
public partial class LoginViewModel : BaseViewModel
{
    /// <summary>
    /// The identity provider's client's error code for an account locked after too many failures.
    /// </summary>
    private const string LockedOutError = "locked_out";

    private readonly ISystemService _systemService;
    private readonly ISystemMaintenanceService _systemMaintenanceService;
    private readonly IAccountService _accountService;
    private readonly INotificationService _notificationService;

    [ObservableProperty]
    private string userName;

    [ObservableProperty]
    private string password;

    [ObservableProperty]
    private bool isPersistUserName;

    [ObservableProperty]
    private string errorMessage;

    /// <summary>
    /// Starts true, so sign-in stays possible when the configuration never arrives; only
    /// InitializeAsync turns it off.
    /// </summary>
    [ObservableProperty]
    private bool isLoginEnabled = true;

    public LoginViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        ISystemService systemService,
        ISystemMaintenanceService systemMaintenanceService,
        IAccountService accountService,
        INotificationService notificationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _systemService = systemService;
        _systemMaintenanceService = systemMaintenanceService;
        _accountService = accountService;
        _notificationService = notificationService;
        Commands.AddRange(new List<IAsyncRelayCommand> { LoginCommand, ForgotPasswordCommand, LoginHelpCommand, RegisterCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Login_HeadingText;
        IsPersistUserName = App.CurrentApplication.IsUserNamePersisted();
        // A remembered name is filled in only while the remember option is on; otherwise the field
        // starts empty.
        UserName = IsPersistUserName ? App.CurrentApplication.GetPersistedUserName() : string.Empty;
        Password = string.Empty;
        ErrorMessage = null;
    }

    /// <summary>
    /// Before anyone signs in: the system's maintenance messages, whether sign-in is open, whether
    /// this version of the app is still served, and the shared contact details.
    /// </summary>
    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            var information = await _systemMaintenanceService.GetClientConfiguration();
            // A missing response or dictionary is treated as empty, which leaves sign-in enabled
            // and skips the version check.
            var configurations = information?.Configurations ?? new Dictionary<string, string>();
            foreach (var message in information?.MaintenanceMessages ?? Enumerable.Empty<MaintenanceMessageResponse>())
            {
                // Each message is awaited, so the messages appear one after another before the
                // checks below run.
                await NavigationService.CurrentPage().DisplayAlert(message.Title, message.Message, GarvorioResources.Global_OkButton);
            }

            // Sign-in is turned off only when the DisableLogin entry exists and parses as true; a
            // missing value, false, or an unreadable value such as "yes" leaves it on.
            IsLoginEnabled = !(configurations.TryGetValue(ConfigConstants.DisableLogin, out var disabled) && bool.TryParse(disabled, out var isDisabled) && isDisabled);
            if (!IsLoginEnabled)
            {
                ErrorMessage = GarvorioResources.Login_ScheduledMaintenance;
            }

            // A minimum version above this build's AndroidClientVersion turns sign-in off; for
            // example, a minimum of 12 against a build of 10 does so. An unreadable minimum is
            // ignored.
            if (configurations.TryGetValue(ConfigConstants.MinimumAndroidClientVersion, out var minimum) && int.TryParse(minimum, out var minimumVersion)
                && minimumVersion > ConfigSettings.AndroidClientVersion)
            {
                IsLoginEnabled = false;
                await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.Login_UpgradeRequiredTitle, GarvorioResources.Login_UpgradeRequiredText, GarvorioResources.Global_OkButton);
            }

            ContactInfo.Update(await _systemMaintenanceService.GetSharedPhoneNumbers());
            App.CurrentApplication.MedicalAssessmentDisabled = await _systemMaintenanceService.GetMedicalAssessmentDisabled();
        }
        catch (Exception)
        {
            // Any failure here, including one from the contact or assessment calls, shows the
            // outage text; whatever IsLoginEnabled was set to before the failure stays.
            ErrorMessage = GarvorioResources.Login_OutageText;
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Login()
    {
        ErrorMessage = null;
        // A user name made only of spaces counts as missing, but the password is taken as typed,
        // spaces included.
        if (string.IsNullOrWhiteSpace(UserName) || string.IsNullOrEmpty(Password))
        {
            ErrorMessage = GarvorioResources.Login_ErrorMissingCredentials;
            return;
        }
        if (!IsLoginEnabled)
        {
            ErrorMessage = GarvorioResources.Login_ScheduledMaintenance;
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            // The trimmed name is the one used for the endpoint lookup, the sign-in and the
            // remembered name.
            var userName = UserName.Trim();
            await _systemService.GetEndpointConfiguration(userName);
            await OktaContext.Current.OidcClient.SignInWithCredentialsAsync(userName, Password);
            if (!await _systemService.InitializeOkta())
            {
                ErrorMessage = GarvorioResources.Login_ErrorClientInitialization;
                return;
            }

            // Saves or clears the remembered name according to the remember option, and only after
            // both sign-in and client setup have succeeded.
            App.CurrentApplication.PersistUserName(IsPersistUserName, userName);
            Password = string.Empty;
            NetworkCancellationService.Reset();
            AnalyticsService.TrackCustomEvent(nameof(LoginViewModel), "Signed in");

            // The instance id is registered with the notification service only on a first sign-in.
            // The flag is set after the registration, so a registration that throws is tried again
            // at the next sign-in.
            if (App.CurrentApplication.IsFirstLogin())
            {
                await _notificationService.RegisterPlayerId(AppInfoHelper.InstanceId);
                App.CurrentApplication.SetFirstLoginOccurred();
            }

            // A required password change is checked first and takes precedence over the terms
            // acceptance; the main page opens only when neither is required.
            if ((await _accountService.IsPasswordUpdateRequired()).RequirePasswordUpdate)
            {
                await NavigationService.ShellPushAsync("UserProfileUpdatePasswordPage");
            }
            else if ((await _accountService.IsTacAcceptanceRequired()).RequireTacAcceptance)
            {
                await NavigationService.ShellPushAsync("ConfirmTermsConditionsPage");
            }
            else
            {
                await App.CurrentApplication.GoToMainPage();
            }
        }
        catch (OktaSignInException ex)
        {
            // The client's locked_out code gets its own message; any other sign-in error is shown
            // as a wrong user name or password.
            ErrorMessage = ex.Error == LockedOutError
                ? GarvorioResources.Login_ErrorExceededFailedLoginAttempts
                : GarvorioResources.Login_ErrorInvalidUsernameOrPassword;
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // Runs on every path, including the early return after a failed client setup.
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task ForgotPassword() => SafePushAsync<ForgotPasswordPage>();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task LoginHelp() => SafePushAsync<LoginHelpPage>();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Register() => SafePushAsync<ClaimVerificationPage>();
}
