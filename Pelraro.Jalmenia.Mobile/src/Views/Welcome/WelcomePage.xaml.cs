/*
 * Builds the welcome page from XAML, then gives the injected welcome view model to BaseViewModel.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.Welcome;

public partial class WelcomePage : BaseTemplatedPage
{
    public WelcomePage(WelcomeViewModel welcomeViewModel)
    {
        InitializeComponent();
        BaseViewModel = welcomeViewModel;
    }
}
