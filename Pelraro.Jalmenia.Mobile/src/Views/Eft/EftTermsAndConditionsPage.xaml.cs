/*
 * Builds the page from XAML and binds it to the supplied terms-and-conditions view model.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.Eft;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.Eft;

public partial class EftTermsAndConditionsPage : BasePage
{
	public EftTermsAndConditionsPage(EftTermsAndConditionsViewModel eftTermsAndConditionsViewModel)
	{
		InitializeComponent();

        // Bindings declared in the XAML resolve against this view model.
        BindingContext = eftTermsAndConditionsViewModel;
    }
}
