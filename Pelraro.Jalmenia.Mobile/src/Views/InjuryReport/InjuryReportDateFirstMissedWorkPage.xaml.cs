/*
 * Reuses the InjuryReportSelectDatePage layout and binds it to the first-missed-work view model.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportDateFirstMissedWorkPage : InjuryReportSelectDatePage
{
	public InjuryReportDateFirstMissedWorkPage(InjuryReportDateFirstMissedWorkViewModel injuryReportDateFirstMissedWorkViewModel)
	{
		// Bindings inherited from the base page resolve against this view model, which the
		// constructor receives.
		BindingContext = injuryReportDateFirstMissedWorkViewModel;
	}
}
