/*
 * Mileage update request page that takes its view model through the constructor and binds its
 * markup to it.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ContactUs;

public partial class UpdateUsMileageRequestPage : BaseNavbarPage
{
	public UpdateUsMileageRequestPage(UpdateUsMileageRequestViewModel updateUsMileageRequestViewModel)
	{
		InitializeComponent();

		// Bindings declared in the page's markup resolve against this injected view model.
		BindingContext = updateUsMileageRequestViewModel;
	}
}
