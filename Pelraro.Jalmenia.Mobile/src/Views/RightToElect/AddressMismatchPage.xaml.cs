/*
 * Builds a XAML page from its markup and binds it to the address-mismatch view model passed to its
 * constructor.
 */
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels.RightToElect;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.RightToElect;

public partial class AddressMismatchPage : BaseTemplatedPage
{
    public AddressMismatchPage(AddressMismatchViewModel addressMismatchViewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the XAML's bindings resolve against this view model.
        BindingContext = addressMismatchViewModel;
    }
}
