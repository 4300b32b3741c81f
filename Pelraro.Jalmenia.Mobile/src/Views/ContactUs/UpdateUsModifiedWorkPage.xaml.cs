/*
 * Builds the page's XAML-defined controls, then sets the supplied view model as the binding
 * context so the XAML bindings read from it.
 */
namespace Pelraro.Jalmenia.Mobile.Views.ContactUs;

using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

public partial class UpdateUsModifiedWorkPage : BaseNavbarPage
{
	public UpdateUsModifiedWorkPage(UpdateUsModifiedWorkViewModel updateUsModifiedWorkViewModel)
	{
		InitializeComponent();

		BindingContext = updateUsModifiedWorkViewModel;
	}
}
