/*
 * A MAUI page, with its XAML compiled at build time, binds itself to the view model it receives
 * through its constructor.
 */
using Microsoft.Maui.Controls.Xaml;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
using Microsoft.Maui.Controls;

namespace Pelraro.Jalmenia.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ResourcesPage : BaseNavbarPage
{
    public ResourcesPage(ResourcesViewModel resourcesViewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the bindings built from the XAML resolve against this
        // view model.
        BindingContext = resourcesViewModel;
    }
}
