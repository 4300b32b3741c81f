/*
 * Builds the medical assessment page from XAML and binds it straight to the injected view model.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class MedicalAssessmentPage : BaseNavbarPage
{
    public MedicalAssessmentPage(MedicalAssessmentViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
