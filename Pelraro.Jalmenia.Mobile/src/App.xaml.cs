/*
 * Acts as the application root: it takes injected services, builds the window around an AppShell,
 * and reports start, sleep and resume to analytics. On start it shows the welcome page once per
 * app version string and falls back to the login page if that fails. On resume it runs the shell
 * view model's resume step, then sends a session whose token has expired to the unauthorized page.
 * It also routes app links by their path and keeps the remembered username, biometric and
 * first-login flags in device preferences.
 */
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Settings;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
namespace Pelraro.Jalmenia.Mobile;

public partial class App : Application
{
    #region Properties
    /// <summary>
    /// Evaluates to null when Current is not an App, because of the as-cast.
    /// </summary>
    internal static new App CurrentApplication => Current as App;
    internal AppShell LoadedMainPage { get; private set; }
    /// <summary>
    /// Walks from the shell to the page shown in the current section; it is null if any step is
    /// missing or if that page is not a BasePage.
    /// </summary>
    internal BasePage CurrentPage => (Shell.Current?.CurrentItem?.CurrentItem as IShellSectionController)?.PresentedPage as BasePage;
    public bool MedicalAssessmentDisabled { get; set; }

    #endregion

    /// <summary>
    /// The stored value is the app version string for which the welcome page was last shown.
    /// </summary>
    private static string ShowWelcomePagesKey = "show_welcome_page_key";

    private const string AppPropertyUsername = "UserName";
    private const string AppPropertyPersistusername = "IsPersistUserName";
    private const string AppPropertyBiometricEnabled = "BiometricEnabled";
    private const string AppPropertyFirstLogin = "FirstLogin";

    public const string Message_Logout = "AppLogout";
    public const string Message_Resume = "AppResume";

    private readonly ShellViewModel _shellViewModel;
    private readonly INavigationService _navigationService;
    private readonly ISystemService _systemService;
    private readonly IMultiAlert _multiAlert;
    private readonly INetworkCancellationService _networkCancellationService;
    private readonly IPushHelper _pushHelper;
    private readonly IAppInfoHelper _appInfoHelper;
    private readonly AnalyticsService AnalyticsService;

    public App(
        ShellViewModel shellViewModel,
        INavigationService navigationService,
        ISystemService systemService,
        IMultiAlert multiAlert,
        INetworkCancellationService networkCancellationService,
        IPushHelper pushHelper,
        IAppInfoHelper appInfoHelper,
        AnalyticsService analyticsService)
    {
        InitializeComponent();

        _shellViewModel = shellViewModel;
        _navigationService = navigationService;
        _systemService = systemService;
        _multiAlert = multiAlert;
        _networkCancellationService = networkCancellationService;
        _pushHelper = pushHelper;
        _appInfoHelper = appInfoHelper;
        AnalyticsService = analyticsService;

        // The call is not awaited; StartApp contains no await, so its body runs to completion
        // before this line returns.
        _ = StartApp();

        // Tags each Sentry event in the scope with the device instance id.
        Sentry.SentrySdk.ConfigureScope(scope => { scope.SetTag("DeviceId", _appInfoHelper.InstanceId); });

        AnalyticsService.TrackCustomEvent(nameof(App), $"{nameof(App)} Initialized");
    }

    protected override Window CreateWindow(IActivationState activationState)
    {
        var window = new Window(new AppShell(_shellViewModel, _navigationService, _multiAlert, _networkCancellationService, AnalyticsService));

        // The Okta client settings are written again from LaunchSettings on every activation, not
        // only when the window is created.
        window.Activated += (s, e) =>
        {
            Okta.Maui.OktaContext.Current.OidcClient.Config.ClientId = LaunchSettings.OktaClientId;
            Okta.Maui.OktaContext.Current.OidcClient.Config.OktaDomain = LaunchSettings.OktaDomain;
            Okta.Maui.OktaContext.Current.OidcClient.Config.AuthorizationServerId = LaunchSettings.OktaAuthorizationServerId;
        };

        return window;
    }

    internal async Task StartApp()
    {
        // Register for push notifications
        _pushHelper.OnStartup();
    }

    internal async Task GoToLoginPage()
    {
        await _navigationService.ShellPushRootAsync<LoginPage>();
    }

    internal async Task GoToMainPage()
    {
        await _navigationService.ShellPushRootAsync<DetailHomePage>();
    }

    protected override async void OnStart()
    {
        AnalyticsService.TrackCustomEvent(nameof(App), $"{nameof(App)} Started");

        await ShowWelcomePage();
    }

    private async Task ShowWelcomePage()
    {
        var preferences = Preferences.Default;

        try
        {
            // The page shows when the key is missing or the stored version differs, e.g. stored
            // "1.2" with current "1.3" shows it again, while stored "1.3" skips it.
            if (!preferences.ContainsKey(ShowWelcomePagesKey) || !preferences.Get<string>(ShowWelcomePagesKey, string.Empty).Equals(AppInfo.VersionString))
            {
                await _navigationService.ShellPushAsync<Views.Welcome.WelcomePage>();
                // The version is saved only after the push completes, so a push that throws leaves
                // it unsaved.
                preferences.Set(ShowWelcomePagesKey, AppInfo.VersionString);
            }
        }
        catch (Exception)
        {
            // Something didn't work, just continue on
            preferences.Remove(ShowWelcomePagesKey);
            await GoToLoginPage();
        }

    }

    protected override void OnSleep()
    {
        AnalyticsService.TrackCustomEvent(nameof(App), $"{nameof(App)} Suspended");
    }

    protected override async void OnResume()
    {
        AnalyticsService.TrackCustomEvent(nameof(App), "On Resume - called");

        try
        {
            if (Shell.Current?.BindingContext is BaseViewModel baseVm)
            {
                // The view model's own resume work finishes before the token expiry is checked.
                await baseVm.OnResume();

                // MinValue means no expiry is recorded. If _systemService is null, this lifted
                // comparison is true, but the >= check below is then false, so nothing happens.
                if (_systemService?.TokenExpiryDateTime != DateTime.MinValue)
                {
                    var now = DateTime.Now;
                    // This fires at the exact expiry instant too, since the test uses >=.
                    if (now >= _systemService?.TokenExpiryDateTime)
                    {
                        _systemService.ResetTokenExpiry();
                        baseVm.DisplayUnauthorizedErrorPage();
                        AnalyticsService.TrackCustomEvent(nameof(App), "On Resume - Login timeout");
                    }
                }
            }

        }
        catch (Exception ex)
        {
            AnalyticsService.TrackApplicationErrorOccurredEvent(ex);
            // The error is recorded and not rethrown, and the "Resumed" event is then not
            // tracked.
            return;
        }

        AnalyticsService.TrackCustomEvent(nameof(App), $"{nameof(App)} Resumed");
    }

    protected override async void OnAppLinkRequestReceived(Uri uri)
    {
        var path = uri.AbsolutePath;

        // The match is exact and case-sensitive on the path alone. Any other path, or a trailing
        // slash such as "/forgotpassword/", does nothing.
        switch (path)
        {
            case "/forgotpassword":
                await _navigationService.ShellPushAsync<ForgotPasswordPage>();
                break;
            case "/helpsignin":
                await _navigationService.ShellPushAsync<LoginHelpPage>();
                break;
        }
    }
    
    #region Persist user name methods
    internal void PersistUserName(bool isPersistUserName, string userName)
    {
        // When persisting is off, the stored username is overwritten with an empty string, which
        // clears any earlier one.
        Microsoft.Maui.Storage.Preferences.Set(AppPropertyUsername, isPersistUserName ? userName : "");
        Microsoft.Maui.Storage.Preferences.Set(AppPropertyPersistusername, isPersistUserName);
    }

    internal bool IsUserNamePersisted()
    {
        return GetBoolProp(AppPropertyPersistusername);
    }

    internal string GetPersistedUserName()
    {
        return Microsoft.Maui.Storage.Preferences.Default.Get<string>(AppPropertyUsername, string.Empty);
    }

    internal void SetBiometricAuthEnabled(bool enabled)
    {
        Microsoft.Maui.Storage.Preferences.Default.Set(AppPropertyBiometricEnabled, enabled);
    }

    internal bool IsBiometricAuthEnabled()
    {
        return GetBoolProp(AppPropertyBiometricEnabled);
    }

    internal void SetFirstLoginOccurred()
    {
        Microsoft.Maui.Storage.Preferences.Default.Set(AppPropertyFirstLogin, false);
    }

    internal bool IsFirstLogin()
    {
        // The default is true, so a device with no stored flag counts as a first login until
        // SetFirstLoginOccurred stores false.
        return GetBoolProp(AppPropertyFirstLogin, true);
    }

    /// <summary>
    /// This restores the first-login state that IsFirstLogin reports, for example after a stored
    /// false.
    /// </summary>
    internal void SetFirstLogin()
    {
        Microsoft.Maui.Storage.Preferences.Default.Set(AppPropertyFirstLogin, true);
    }

    private bool GetBoolProp(string propName, bool defaultVal = false)
    {
        // A missing key yields defaultVal, which is false unless the caller passes another value.
        return Microsoft.Maui.Storage.Preferences.Default.Get<bool>(propName, defaultVal);
    }
    #endregion
}
