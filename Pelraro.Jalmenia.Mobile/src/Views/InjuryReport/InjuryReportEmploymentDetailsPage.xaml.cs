/*
 * Builds the page's XAML layout, then binds it to the employment-details view model passed to the
 * constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportEmploymentDetailsPage : InjuryReportBasePage
{
    public InjuryReportEmploymentDetailsPage(InjuryReportEmploymentDetailsViewModel injuryReportEmploymentDetailsViewModel)
    {
        InitializeComponent();
        // The bindings declared in this page's XAML take their values from this view model.
        BindingContext = injuryReportEmploymentDetailsViewModel;
    }
}
