/*
 * Builds the forgot-password page from XAML, then passes the injected view model to the templated
 * base through BaseViewModel.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class ForgotPasswordPage : BaseTemplatedPage
{
    public ForgotPasswordPage(ForgotPasswordViewModel forgotPasswordViewModel)
    {
        InitializeComponent();
        BaseViewModel = forgotPasswordViewModel;
    }
}
