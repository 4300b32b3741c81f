/*
 * Builds the page's XAML layout and binds it to the view model handed to the constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.T5;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.T5;

public partial class ConfirmAddressPage : BaseNavbarPage
{
    public ConfirmAddressPage(ConfirmAddressViewModel confirmAddressViewModel)
    {
        InitializeComponent();

        // Bindings declared in the XAML read their values from this view model.
        BindingContext = confirmAddressViewModel;
    }
}
