/*
 * Builds the page from its markup and binds it to the view model passed into its constructor.
 */
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;

namespace Pelraro.Jalmenia.Mobile.Views.ContactUs;

public partial class ContactUsSendUpdatePage
{
    public ContactUsSendUpdatePage(ContactUsSendUpdateViewModel contactUsSendUpdateViewModel)
    {
        InitializeComponent();
        // Bindings declared in the page's markup resolve their paths against this view model.
        BindingContext = contactUsSendUpdateViewModel;
    }
}
