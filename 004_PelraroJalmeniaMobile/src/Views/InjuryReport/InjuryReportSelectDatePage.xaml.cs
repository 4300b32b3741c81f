using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportSelectDatePage : InjuryReportBasePage
{
    public InjuryReportSelectDatePage()
	{
		// Builds the XAML controls; named elements like InjuryDate exist only afterwards.
		InitializeComponent();
	}
}
