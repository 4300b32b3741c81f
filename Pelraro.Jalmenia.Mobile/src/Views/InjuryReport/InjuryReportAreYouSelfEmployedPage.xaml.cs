/*
 * Binds the InjuryReportYesNoPage base to InjuryReportAreYouSelfEmployedViewModel and adds nothing
 * else.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportAreYouSelfEmployedPage : InjuryReportYesNoPage
{
    public InjuryReportAreYouSelfEmployedPage(InjuryReportAreYouSelfEmployedViewModel injuryReportAreYouSelfEmployedViewModel)
    {
        // The page's bindings take their values from this view model.
        BindingContext = injuryReportAreYouSelfEmployedViewModel;
    }
}
