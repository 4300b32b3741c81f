/*
 * Binds the InjuryReportYesNoPage base to InjuryReportHaveYouMissedWorkViewModel and adds no other
 * behaviour.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportHaveYouMissedWorkPage : InjuryReportYesNoPage
{
    public InjuryReportHaveYouMissedWorkPage(InjuryReportHaveYouMissedWorkViewModel injuryReportHaveYouMissedWorkViewModel)
    {
        // Page bindings resolve against the view model passed in.
        BindingContext = injuryReportHaveYouMissedWorkViewModel;
    }
}
