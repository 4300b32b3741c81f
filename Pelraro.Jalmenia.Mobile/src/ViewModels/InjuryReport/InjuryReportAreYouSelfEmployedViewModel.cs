/*
 * Records whether the worker is self-employed and branches on it: yes leads to the personal
 * coverage question, and no skips straight to the duty to cooperate, the report's last page.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Whether the worker who missed work is self-employed; a self-employed worker is asked about personal coverage.
/// </summary>
public partial class InjuryReportAreYouSelfEmployedViewModel : InjuryReportYesNoViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_AreYouSelfEmployed;

    public InjuryReportAreYouSelfEmployedViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    protected override Task OnAnswered(bool answer)
    {
        // Kept on the report's PersonalCoverage part. A no leaves DoYouHavePersonalCoverage as it
        // was, because that page is skipped.
        InjuryReportForm.PersonalCoverage.AreYouSelfEmployed = answer;
        // Both branches go through GoToPageAsync, so navigation errors are reported to the error
        // handler rather than thrown.
        return answer
            ? GoToPageAsync<InjuryReportDoYouHavePersonalCoveragePage>()
            : GoToPageAsync<InjuryReportDutyToCooperatePage>();
    }
}
