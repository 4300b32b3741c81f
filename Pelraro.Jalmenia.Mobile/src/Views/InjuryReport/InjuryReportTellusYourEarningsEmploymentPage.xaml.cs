/*
 * Page code-behind that builds its XAML-defined controls, then binds them to an injected earnings
 * and employment view model.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportTellUsYourEarningsEmploymentPage : InjuryReportBasePage
{
    public InjuryReportTellUsYourEarningsEmploymentPage(InjuryReportTellUsYourEarningsEmploymentViewModel injuryReportTellUsYourEarningsEmploymentViewModel)
    {
        InitializeComponent();

        // XAML bindings on this page resolve against this view model, which the page receives
        // rather than creates.
        BindingContext = injuryReportTellUsYourEarningsEmploymentViewModel;
    }
}
