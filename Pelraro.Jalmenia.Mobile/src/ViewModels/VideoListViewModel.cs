/*
 * Loads the communication support videos into a bindable collection when the page initializes, and
 * opens a tapped video's Url with the platform launcher. InitializeAsync fills Videos from the
 * service between SetIsSubmitting(true) and SetIsSubmitting(false), and hands any failure to
 * OnApplicationErrorOccurred.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The videos of the communication support material; a tapped one opens at its address.
/// </summary>
public partial class VideoListViewModel : BaseViewModel
{
    private readonly ICommunicationSupportService _communicationSupportService;

    public ObservableCollection<Video> Videos { get; } = new();

    public VideoListViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        ICommunicationSupportService communicationSupportService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _communicationSupportService = communicationSupportService;
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.VideoList_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            var videos = await _communicationSupportService.GetMedia();
            // Clearing first means a repeated initialization replaces the list instead of
            // appending a second copy of every video.
            Videos.Clear();
            foreach (var video in videos)
                Videos.Add(video);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // Runs in finally, so the submitting state is turned off whether the fetch succeeded
            // or threw.
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// Generates an OpenVideoCommand that takes the tapped Video as its parameter.
    /// </summary>
    [RelayCommand]
    private Task OpenVideo(Video video) => Launcher.OpenAsync(video.Url);
}
