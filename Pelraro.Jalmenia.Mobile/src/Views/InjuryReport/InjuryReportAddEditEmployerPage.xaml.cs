/*
 * Shows a page bound to the injected view model and keeps the hardware back button from leaving
 * it.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportAddEditEmployerPage : InjuryReportBasePage
{
	public InjuryReportAddEditEmployerPage(InjuryReportAddEditEmployerViewModel injuryReportAddEditEmployerViewModel)
	{
		InitializeComponent();
		BindingContext = injuryReportAddEditEmployerViewModel;
	}

    protected override bool OnBackButtonPressed()
    {
        // Returning true marks the back press as handled, so the page is not popped.
        return true;
    }
}
