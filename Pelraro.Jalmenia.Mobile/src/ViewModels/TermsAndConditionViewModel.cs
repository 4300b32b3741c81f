using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The app's terms and conditions; the page shows fixed text, so only the title is set here.
/// </summary>
public class TermsAndConditionViewModel : BaseViewModel
{
    public TermsAndConditionViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.TandC_Title;
    }
}
