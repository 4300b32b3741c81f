/*
 * Builds the page's XAML content, attaches the injected credential setup view model, and lets that
 * view model decide how the hardware back button behaves.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.AccountRegistration;

public partial class CredentialSetupPage : BaseTemplatedPage
{
    public CredentialSetupPage(CredentialSetupViewModel credentialSetupViewModel)
    {
        InitializeComponent();
        BaseViewModel = credentialSetupViewModel;
    }

    protected override bool OnBackButtonPressed()
    {
        // A true result cancels the platform's default back navigation, so the view model's answer
        // decides whether the page closes.
        return BaseViewModel.OnBackButtonPressed();
    }
}
