/*
 * Builds the provider search page with no constructor arguments, loading its compiled XAML onto
 * the navbar base page.
 */
using Microsoft.Maui.Controls.Xaml;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
using Pelraro.Jalmenia.Mobile.ViewModels.Provider;

namespace Pelraro.Jalmenia.Mobile.Views.Provider;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ProviderSearchPage : BaseNavbarPage
{
    public ProviderSearchPage()
    {
        // Creates the XAML-declared controls, so it must run before any code touches them.
        InitializeComponent();
    }
}
