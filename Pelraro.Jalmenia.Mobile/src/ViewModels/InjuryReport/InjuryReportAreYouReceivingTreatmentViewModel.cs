/*
 * Records whether the worker is receiving treatment, then always moves on to the missed-work
 * question, whatever the answer. The yes/no page itself comes from InjuryReportYesNoViewModel;
 * this class supplies only the heading text and what to do with the answer.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Whether the worker is being treated for the injury; the return to work follows.
/// </summary>
public partial class InjuryReportAreYouReceivingTreatmentViewModel : InjuryReportYesNoViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_AreYouReceivingTreatment;

    public InjuryReportAreYouReceivingTreatmentViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    protected override Task OnAnswered(bool answer)
    {
        // Stored on the shared report, so both a draft saved on exit and the final submission
        // carry it.
        InjuryReportForm.AreYouReceivingTreatment = answer;
        return GoToPageAsync<InjuryReportHaveYouMissedWorkPage>();
    }
}
