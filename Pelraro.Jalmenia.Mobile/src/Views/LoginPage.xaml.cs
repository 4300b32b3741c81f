/*
 * Builds the login page from XAML, then gives the injected login view model to BaseViewModel.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class LoginPage : BaseTemplatedPage
{
    public LoginPage(LoginViewModel loginViewModel)
    {
        InitializeComponent();
        BaseViewModel = loginViewModel;
    }
}
