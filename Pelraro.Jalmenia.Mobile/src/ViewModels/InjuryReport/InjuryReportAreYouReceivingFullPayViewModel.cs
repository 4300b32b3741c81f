using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Whether the worker at work is still on full pay.
/// </summary>
public partial class InjuryReportAreYouReceivingFullPayViewModel : InjuryReportYesNoViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_AreYouReceivingFullPay;

    public InjuryReportAreYouReceivingFullPayViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    protected override Task OnAnswered(bool answer)
    {
        InjuryReportForm.EarningsEmployment.AreYouReceivingFullPay = answer;
        // Earnings are asked on partial pay (before and after the accident), and of a worker who
        // missed work (before it).
        return !answer || InjuryReportForm.ReturnToWork.MissedWorkDueToInjury == true
            ? GoToPageAsync<InjuryReportTellUsYourEarningsEmploymentPage>()
            : GoToPageAsync<InjuryReportOtherEmployerPage>();
    }
}
