/*
 * The resources menu page. It sets its title, turns on the home buttons, and has one command per
 * resources page; each command pushes that page by its type through SafePushAsync. No data is
 * loaded and no service is used beyond the base ones.
 */
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The resources menu: policy consultation (verified users), our commitment, videos, terms and
/// conditions, and about.
/// </summary>
public partial class ResourcesViewModel : BaseViewModel
{
    public ResourcesViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Resources_Title;
        ShowHomeButtons = true;
    }

    /// <summary>
    /// None of these commands has a CanExecute, unlike the commands other view models add to
    /// Commands, and none is added here.
    /// </summary>
    [RelayCommand]
    private Task GoToPolicyConsultationPage() => SafePushAsync<PolicyConsultationPage>();

    [RelayCommand]
    private Task GoToCommitmentPage() => SafePushAsync<CommitmentPage>();

    [RelayCommand]
    private Task GoToVideoListPage() => SafePushAsync<VideoListPage>();

    [RelayCommand]
    private Task GoToTermsAndConditionPage() => SafePushAsync<TermsAndConditionPage>();

    [RelayCommand]
    private Task GoToAboutPage() => SafePushAsync<AboutPage>();
}
