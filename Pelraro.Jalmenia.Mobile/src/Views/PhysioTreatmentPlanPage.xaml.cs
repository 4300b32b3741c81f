/*
 * Navbar page that loads its XAML layout, then binds to the treatment-plan view model it receives.
 */
using Pelraro.Jalmenia.Mobile.ContentBehavior;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;
public partial class PhysioTreatmentPlanPage : BaseNavbarPage
{
	public PhysioTreatmentPlanPage(ViewModels.PhysioTreatmentPlanViewModel vm)
	{
		InitializeComponent();
		// Set after InitializeComponent so the XAML-built elements exist and inherit this binding
		// context.
		BindingContext = vm;
	}
}
