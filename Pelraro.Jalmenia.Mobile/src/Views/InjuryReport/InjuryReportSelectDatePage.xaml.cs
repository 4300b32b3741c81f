using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportSelectDatePage : InjuryReportBasePage
{
    public InjuryReportSelectDatePage()
	{
		// Builds the XAML controls; named elements like InjuryDate exist only afterwards.
		InitializeComponent();
	}

    /// <summary>
    /// The page of the accident's date, opened by its own route; the pages of the other dates
    /// derive from this one and set their own view model.
    /// </summary>
    public InjuryReportSelectDatePage(InjuryReportSelectDateViewModel injuryReportSelectDateViewModel)
        : this()
    {
        BindingContext = injuryReportSelectDateViewModel;
    }
}
