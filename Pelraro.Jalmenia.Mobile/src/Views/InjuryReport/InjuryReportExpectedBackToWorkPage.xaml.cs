/*
 * Builds an injury report page from its XAML markup and binds it to an injected
 * expected-back-to-work view model.
 */
namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

public partial class InjuryReportExpectedBackToWorkPage : InjuryReportBasePage
{
    public InjuryReportExpectedBackToWorkPage(InjuryReportExpectedBackToWorkViewModel injuryReportExpectedBackToWorkViewModel)
    {
        this.InitializeComponent();

        // Bindings declared in the XAML resolve against this view model.
        this.BindingContext = injuryReportExpectedBackToWorkViewModel;
    }
}
