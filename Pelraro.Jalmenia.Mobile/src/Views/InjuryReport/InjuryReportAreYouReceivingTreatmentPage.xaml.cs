/*
 * Subclasses InjuryReportYesNoPage only to bind it to
 * InjuryReportAreYouReceivingTreatmentViewModel.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportAreYouReceivingTreatmentPage : InjuryReportYesNoPage
{
    public InjuryReportAreYouReceivingTreatmentPage(InjuryReportAreYouReceivingTreatmentViewModel injuryReportAreYouReceivingTreatmentViewModel)
    {
        // Bindings on the page resolve against the supplied view model.
        BindingContext = injuryReportAreYouReceivingTreatmentViewModel;
    }
}
