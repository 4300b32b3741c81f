/*
 * Records whether the worker is back at work, then branches: yes asks for the return date and then
 * the current duties, and no asks when the worker expects to return.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Whether the worker is back at work: if so, since when; if not, when the worker expects to be.
/// </summary>
public partial class InjuryReportHaveYouReturnedToWorkViewModel : InjuryReportYesNoViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_HaveYouReturnedToWork;

    public InjuryReportHaveYouReturnedToWorkViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    protected override Task OnAnswered(bool answer)
    {
        // Only the matching follow-up is asked, so the report may still hold a date or an
        // expected-return code from an earlier, different answer.
        InjuryReportForm.ReturnToWork.ReturnedToWork = answer;
        return answer
            ? GoToPageAsync<InjuryReportDateReturnedToWorkPage>()
            : GoToPageAsync<InjuryReportExpectedBackToWorkPage>();
    }
}
