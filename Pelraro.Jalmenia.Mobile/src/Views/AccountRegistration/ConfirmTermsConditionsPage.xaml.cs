/*
 * Builds the terms-and-conditions confirmation page from its XAML and binds it to the view model
 * the caller supplies.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.AccountRegistration;

public partial class ConfirmTermsConditionsPage : BasePage
{
    public ConfirmTermsConditionsPage(ConfirmTermsConditionsViewModel confirmTermsConditionsViewModel)
    {
        InitializeComponent();
        // Bindings declared in the XAML resolve against this view model, so it is assigned once
        // the components exist.
        BindingContext = confirmTermsConditionsViewModel;
    }
}
