/*
 * Code-behind for a navbar page: it loads its XAML layout and binds it to a view model passed into
 * the constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ContactUs
{
    public partial class UpdateUsMedicalTreatmentUpdatePage : BaseNavbarPage
    {
        public UpdateUsMedicalTreatmentUpdatePage(
            UpdateUsMedicalTreatmentUpdateViewModel updateUsMedicalTreatmentUpdateViewModel
        )
        {
            InitializeComponent();
            // Child elements inherit this binding context, so the page's XAML bindings resolve
            // against the injected view model.
            BindingContext = updateUsMedicalTreatmentUpdateViewModel;
        }
    }
}
