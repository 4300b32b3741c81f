/*
 * Pairs InjuryReportYesNoPage with InjuryReportHaveYouReturnedToWorkViewModel and adds no other
 * members.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportHaveYouReturnedToWorkPage : InjuryReportYesNoPage
{
    public InjuryReportHaveYouReturnedToWorkPage(InjuryReportHaveYouReturnedToWorkViewModel injuryReportHaveYouReturnedToWorkViewModel)
    {
        // Bindings declared for the page take their source from this view model.
        BindingContext = injuryReportHaveYouReturnedToWorkViewModel;
    }
}
