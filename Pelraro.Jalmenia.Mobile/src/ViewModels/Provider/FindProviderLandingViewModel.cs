/*
 * Sets the find-provider title, logs an analytics event when the page appears, and offers two
 * commands that push the provider search page with a clinic type of physiotherapy or chiropractic.
 * Both navigation commands share the CanExecute gate and are added to the base class's command
 * list at construction.
 */
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.Provider;

namespace Pelraro.Jalmenia.Mobile.ViewModels.Provider;

public partial class FindProviderLandingViewModel : BaseViewModel
{
    public FindProviderLandingViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService
    )
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        SetupCommands();
    }

    private void SetupCommands()
    {
        // These are the command properties the toolkit generates from the two RelayCommand methods
        // below.
        Commands.AddRange(
            new List<IAsyncRelayCommand>() { GoToPhysiotherapyPageCommand, GoToChiropracticPageCommand }
        );
    }

    public override void InitializeViewModel()
    {
        Title = resx.GarvorioResources.FindProvider_Title;
        ShowHomeButtons = true;
    }


    [RelayCommand]
    private void FindProviderAppearing()
    {
        // The event is keyed by the class name, so renaming the class changes the tracked source.
        AnalyticsService.TrackCustomEvent(nameof(FindProviderLandingViewModel), "Appearing");
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    public async Task GoToPhysiotherapyPage()
    {
        // The ClinicType value is the localized resource text, so it varies with the app language.
        await SafePushAsync<ProviderSearchPage>("ClinicType", resx.GarvorioResources.Physiotherapy_Text);
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    public async Task GoToChiropracticPage()
    {
        await SafePushAsync<ProviderSearchPage>("ClinicType", resx.GarvorioResources.Chiropractic_Text);
    }
}
