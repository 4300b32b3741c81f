/*
 * Page that loads its XAML layout, then binds it to the view model passed to its constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.Provider;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.Provider;

public partial class FindProviderLandingPage : BaseNavbarPage
{
    public FindProviderLandingPage(FindProviderLandingViewModel vm)
    {
        InitializeComponent();
        // Set after InitializeComponent so the XAML-built elements exist and resolve their
        // bindings against this view model.
        BindingContext = vm;
    }
}
