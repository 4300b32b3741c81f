/*
 * Builds the XAML-defined injury report page and binds its controls to the current-work-duties
 * view model supplied to the constructor.
 */
using Microsoft.Extensions.Logging;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportCurrentWorkDutiesPage : InjuryReportBasePage
{
    public InjuryReportCurrentWorkDutiesPage(InjuryReportCurrentWorkDutiesViewModel injuryReportCurrentWorkDutiesViewModel)
    {
        InitializeComponent();
        // Bindings declared in the XAML resolve against this view model.
        BindingContext = injuryReportCurrentWorkDutiesViewModel;
    }
}
