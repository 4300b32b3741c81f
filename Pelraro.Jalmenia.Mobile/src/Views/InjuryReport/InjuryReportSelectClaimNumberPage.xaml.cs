/*
 * Builds the page's XAML-declared controls, then makes the injected claim-number view model the
 * source that the page's bindings read from.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportSelectClaimNumberPage : InjuryReportBasePage
{
	public InjuryReportSelectClaimNumberPage(InjuryReportSelectClaimNumberViewModel injuryReportSelectClaimNumberViewModel)
	{
		InitializeComponent();
		// Bindings in the page's XAML, and in child elements that don't set their own context,
		// resolve against this view model.
		BindingContext = injuryReportSelectClaimNumberViewModel;
	}
}
