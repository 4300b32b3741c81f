/*
 * Subclasses InjuryReportYesNoPage so that it binds to
 * InjuryReportDoYouHavePersonalCoverageViewModel, with no further members.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportDoYouHavePersonalCoveragePage : InjuryReportYesNoPage
{
    public InjuryReportDoYouHavePersonalCoveragePage(InjuryReportDoYouHavePersonalCoverageViewModel injuryReportDoYouHavePersonalCoverageViewModel)
    {
        // Any binding on the page resolves against this view model.
        BindingContext = injuryReportDoYouHavePersonalCoverageViewModel;
    }
}
