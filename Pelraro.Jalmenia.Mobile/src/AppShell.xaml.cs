using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.ViewModels;

namespace Pelraro.Jalmenia.Mobile;

/// <summary>
/// The app's shell. It starts on the sign-in page; pages are pushed over it by route, and the
/// flyout is run by the ShellViewModel.
/// </summary>
public partial class AppShell : Shell
{
    private readonly AnalyticsService _analyticsService;

    public AppShell(
        ShellViewModel shellViewModel,
        INavigationService navigationService,
        IMultiAlert multiAlert,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
    {
        InitializeComponent();
        _analyticsService = analyticsService;
        BindingContext = shellViewModel;
    }

    protected override void OnNavigated(ShellNavigatedEventArgs args)
    {
        base.OnNavigated(args);
        _analyticsService.TrackCustomEvent(nameof(AppShell), $"Navigated to {args.Current?.Location}");
    }
}
