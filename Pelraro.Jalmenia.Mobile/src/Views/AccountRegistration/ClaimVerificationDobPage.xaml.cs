/*
 * Builds the page's XAML-defined interface, then binds it to the view model passed to the
 * constructor.
 */
namespace Pelraro.Jalmenia.Mobile.Views.AccountRegistration;

using Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

public partial class ClaimVerificationDobPage : BaseTemplatedPage
{
    public ClaimVerificationDobPage(ClaimVerificationDobViewModel claimVerificationDobViewModel)
	{
		this.InitializeComponent();
        // Child elements inherit this context, so bindings declared in the XAML resolve against
        // the supplied view model.
        this.BindingContext = claimVerificationDobViewModel;
    }
}
