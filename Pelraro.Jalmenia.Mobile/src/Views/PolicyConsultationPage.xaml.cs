/*
 * Loads the page's XAML layout, then binds it to the view model passed to the constructor.
 */
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class PolicyConsultationPage : BaseNavbarPage
{
    public PolicyConsultationPage(PolicyConsultationViewModel vm)
    {
        InitializeComponent();

        // Set after loading the layout so the elements it creates inherit this context.
        BindingContext = vm;
    }
}
