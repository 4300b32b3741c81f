/*
 * Builds the about page from XAML and binds it directly to the injected AboutViewModel.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class AboutPage : BaseNavbarPage
{
    public AboutPage(AboutViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
