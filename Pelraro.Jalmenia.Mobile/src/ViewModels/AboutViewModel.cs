using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// About the app: its name and version, as the phone reports them; only the title is set here.
/// </summary>
public class AboutViewModel : BaseViewModel
{
    public AboutViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.About_Title;
    }
}
