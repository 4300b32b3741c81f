/*
 * Reuses the InjuryReportSelectDatePage layout and binds it to the returned-to-work view model.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportDateReturnedToWorkPage : InjuryReportSelectDatePage
{
	public InjuryReportDateReturnedToWorkPage(InjuryReportDateReturnedToWorkViewModel injuryReportDateReturnedToWorkViewModel)
	{
		// Apart from the class names, this view model is the only difference from the
		// first-missed-work page.
		BindingContext = injuryReportDateReturnedToWorkViewModel;
	}
}
