using Pelraro.Jalmenia.Mobile.Views.BasePages;
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportOtherEmployerPage : InjuryReportBasePage
{
	/// <summary>
	/// The caller supplies the view model, which becomes the page's binding source; the page keeps
	/// no other reference to it.
	/// </summary>
	public InjuryReportOtherEmployerPage(InjuryReportOtherEmployerViewModel injuryReportOtherEmployerViewModel)
	{
		// Builds the XAML-declared controls first, so their bindings can resolve once the view
		// model is assigned.
		InitializeComponent();

		BindingContext = injuryReportOtherEmployerViewModel;
    }
}
