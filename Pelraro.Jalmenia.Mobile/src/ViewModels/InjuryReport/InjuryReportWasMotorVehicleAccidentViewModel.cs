/*
 * Records the yes or no answer to the motor vehicle question in the shared report form. The base
 * class calls OnAnswered from its answer command and reports any exception it throws.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Whether the accident was a motor vehicle accident.
/// </summary>
public partial class InjuryReportWasMotorVehicleAccidentViewModel : InjuryReportYesNoViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_MotorVehicleAccident;

    public InjuryReportWasMotorVehicleAccidentViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    /// <summary>
    /// Both answers lead to the same next page; only the flag stored in the form differs.
    /// </summary>
    protected override Task OnAnswered(bool answer)
    {
        InjuryReportForm.IsMotorVehicleAccident = answer;
        return GoToPageAsync<InjuryReportAccidentHappenOutsideAlbertaPage>();
    }
}
