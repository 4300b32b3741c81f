/*
 * Records whether the worker missed work because of the injury, then branches: yes asks for the
 * first day missed, and no skips the dates and goes to the current duties question.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Whether the worker missed work beyond the day of the accident: if so, from when; if not, the duties now.
/// </summary>
public partial class InjuryReportHaveYouMissedWorkViewModel : InjuryReportYesNoViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_HaveYouMissedWork;

    public InjuryReportHaveYouMissedWorkViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    protected override Task OnAnswered(bool answer)
    {
        // A no leaves any stored dates as they were; only the path through the pages changes.
        InjuryReportForm.ReturnToWork.MissedWorkDueToInjury = answer;
        // Both targets go through GoToPageAsync, which reports navigation errors instead of
        // throwing them.
        return answer
            ? GoToPageAsync<InjuryReportDateFirstMissedWorkPage>()
            : GoToPageAsync<InjuryReportCurrentWorkDutiesPage>();
    }
}
