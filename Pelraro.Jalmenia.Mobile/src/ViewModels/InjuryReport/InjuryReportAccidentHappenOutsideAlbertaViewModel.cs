/*
 * Asks a yes/no question through the shared yes/no base view model, with its header and tooltip
 * text taken from resources. The answer is stored on the shared report form as
 * IsAccidentHappenOutsideAlberta, and then the living-outside-Alberta page opens whatever the
 * answer.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Whether the accident happened outside Alberta.
/// </summary>
public partial class InjuryReportAccidentHappenOutsideAlbertaViewModel : InjuryReportYesNoViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_AccidentOutsideAlberta;

    public override bool HasTooltip => true;

    /// <summary>
    /// Passes a null title, so the popup gets only the tooltip text.
    /// </summary>
    protected override Task ShowTooltip()
    {
        return ShowMessagePopup(null, GarvorioResources.InjuryReport_OutsideAlberta_TooltipText);
    }

    public InjuryReportAccidentHappenOutsideAlbertaViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    /// <summary>
    /// Yes and no lead to the same next page; only the stored flag differs.
    /// </summary>
    protected override Task OnAnswered(bool answer)
    {
        InjuryReportForm.IsAccidentHappenOutsideAlberta = answer;
        return GoToPageAsync<InjuryReportLivingOutsideAlbertaPage>();
    }
}
