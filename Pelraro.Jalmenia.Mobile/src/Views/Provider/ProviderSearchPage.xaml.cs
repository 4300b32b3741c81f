/*
 * Builds the provider search screen from its XAML layout and binds it to the supplied view model.
 */
using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.ViewModels.Provider;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.Provider;

public partial class ProviderSearchPage : BaseNavbarPage
{
    public ProviderSearchPage(ProviderSearchViewModel vm)
    {
        InitializeComponent();
        // The page's XAML bindings read their data from this view model.
        BindingContext = vm;
    }
}
