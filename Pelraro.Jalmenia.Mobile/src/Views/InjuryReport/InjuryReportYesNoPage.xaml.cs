/*
 * Page that only builds its XAML-declared layout; all shared behavior comes from
 * InjuryReportBasePage.
 */
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportYesNoPage : InjuryReportBasePage
{
    public InjuryReportYesNoPage()
	{
		// Creates the controls declared in the paired XAML markup.
		InitializeComponent();
	}
}
