/*
 * Loads the video list XAML and binds it directly to the injected VideoListViewModel.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class VideoListPage : BaseNavbarPage
{
    public VideoListPage(VideoListViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
