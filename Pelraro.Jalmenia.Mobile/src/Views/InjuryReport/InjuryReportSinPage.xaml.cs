/*
 * Builds the injury report page from its XAML and binds it to the view model passed in.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportSinPage
{
    public InjuryReportSinPage(InjuryReportSinViewModel injuryReportSinViewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent so the XAML bindings resolve against this view model.
        BindingContext = injuryReportSinViewModel;
    }

}
