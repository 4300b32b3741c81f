/*
 * Binds the InjuryReportYesNoPage base to InjuryReportMentalHealthConcernsViewModel and adds no
 * behaviour of its own.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportMentalHealthConcernsPage : InjuryReportYesNoPage
{
    public InjuryReportMentalHealthConcernsPage(InjuryReportMentalHealthConcernsViewModel injuryReportMentalHealthConcernsViewModel)
    {
        // From construction on, page bindings resolve against this view model.
        BindingContext = injuryReportMentalHealthConcernsViewModel;
    }
}
