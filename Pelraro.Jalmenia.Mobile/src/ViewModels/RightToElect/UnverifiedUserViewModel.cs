/*
 * Gives an unverified user four ways out of the election: verify their account, open the external
 * form in the browser, go home, or find a provider. Each way is a command gated by CanExecute, and
 * all four go into Commands. The two routes are pushed by name through SafePushAsync, and Close
 * goes to the home page through ShellPushRootAsync. A failure to open the browser goes to
 * OnApplicationErrorOccurred and is not rethrown.
 */
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;

namespace Pelraro.Jalmenia.Mobile.ViewModels.RightToElect;

/// <summary>
/// An unverified user cannot make the election in the app: they may verify their account, fill
/// out the form online, go home or find a provider.
/// </summary>
public partial class UnverifiedUserViewModel : BaseViewModel
{
    public UnverifiedUserViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { VerifyCommand, OpenLinkCommand, CloseCommand, GoToFindProviderCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Dashboard_RightToElect_ActionTitle;
        ShowHomeButtons = true;
    }

    /// <summary>
    /// Pushed by route name, not page type, unlike Close.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Verify() => SafePushAsync("AccountVerificationPage");

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task OpenLink()
    {
        try
        {
            // SystemPreferred asks the platform for its preferred browser view, usually in-app
            // where one is available.
            await Browser.Default.OpenAsync(GarvorioResources.RightToElect_ExternalFormUrl, BrowserLaunchMode.SystemPreferred);
        }
        catch (Exception ex)
        {
            // The user stays on this page, and the error is reported.
            OnApplicationErrorOccurred(ex);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Close() => NavigationService.ShellPushRootAsync<DetailHomePage>();

    /// <summary>
    /// Also pushed by route name.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToFindProvider() => SafePushAsync("FindProviderLandingPage");
}
