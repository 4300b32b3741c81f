/*
 * Pairs the InjuryReportYesNoPage base with InjuryReportWasMotorVehicleAccidentViewModel and
 * declares no other members.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportWasMotorVehicleAccidentPage : InjuryReportYesNoPage
{
    public InjuryReportWasMotorVehicleAccidentPage(
        InjuryReportWasMotorVehicleAccidentViewModel injuryReportWasMotorVehicleAccidentViewModel
    )
    {
        // Any data binding on the page reads from and writes to this view model.
        BindingContext = injuryReportWasMotorVehicleAccidentViewModel;
    }
}
