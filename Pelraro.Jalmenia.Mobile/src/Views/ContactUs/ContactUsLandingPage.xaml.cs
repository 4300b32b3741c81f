/*
 * Builds the page's layout from its XAML markup and uses the view model passed to its constructor
 * as the source for its bindings.
 */
namespace Pelraro.Jalmenia.Mobile.Views.ContactUs;

using Pelraro.Common.Mobile.Controls;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

public partial class ContactUsLandingPage : BaseNavbarPage
{
    public ContactUsLandingPage(ContactUsLandingViewModel contactUsLandingViewModel)
    {
        InitializeComponent();
        // Bindings declared in the markup resolve against this view model.
        BindingContext = contactUsLandingViewModel;
    }
}
