using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// Our commitment to the worker; the page shows fixed text, so only the title is set here.
/// </summary>
public class CommitmentViewModel : BaseViewModel
{
    public CommitmentViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Commitment_Title;
    }
}
