/*
 * Records whether the worker lives outside Alberta, then always moves on to the physical injury
 * page; the answer does not change the path.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Whether the worker lives outside Alberta; the injuries follow.
/// </summary>
public partial class InjuryReportLivingOutsideAlbertaViewModel : InjuryReportYesNoViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_LivingOutsideAlberta;

    public InjuryReportLivingOutsideAlbertaViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    protected override Task OnAnswered(bool answer)
    {
        // A flag on the report itself rather than on one of its parts, so it is saved with any
        // draft taken from a later page.
        InjuryReportForm.IsLivingOutsideAlberta = answer;
        return GoToPageAsync<InjuryReportPhysicalInjuryPage>();
    }
}
