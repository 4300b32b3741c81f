/*
 * Builds an injury report page from its XAML layout and binds it to a view model passed into the
 * constructor.
 */
namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportDutyToCooperatePage : BasePages.InjuryReportBasePage
{
	public InjuryReportDutyToCooperatePage(ViewModels.InjuryReport.InjuryReportDutyToCooperateViewModel injuryReportDutyToCooperateViewModel)
    {
		InitializeComponent();
		// The page's XAML bindings read their data from this view model.
		BindingContext = injuryReportDutyToCooperateViewModel;
    }
}
