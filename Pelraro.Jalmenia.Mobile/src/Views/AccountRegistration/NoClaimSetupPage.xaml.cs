/*
 * Builds the page's XAML-defined content, then sets the supplied view model as the binding context
 * so the page's bindings resolve against it.
 */
using Microsoft.Maui.Controls;
using Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.AccountRegistration;

public partial class NoClaimSetupPage : BaseTemplatedPage
{
    public NoClaimSetupPage(NoClaimSetupViewModel noClaimSetupViewModel)
    {
        InitializeComponent();
        BindingContext = noClaimSetupViewModel;
    }
}
