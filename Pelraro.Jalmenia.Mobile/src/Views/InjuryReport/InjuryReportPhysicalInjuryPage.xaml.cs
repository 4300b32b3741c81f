/*
 * Loads the page's compiled XAML layout and binds it to the view model passed into the
 * constructor.
 */
namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

using ViewModels.InjuryReport;
using BasePages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InjuryReportPhysicalInjuryPage : InjuryReportBasePage
{
    public InjuryReportPhysicalInjuryPage(InjuryReportPhysicalInjuryViewModel injuryReportPhysicalInjuryViewModel)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, so the bindings declared in the XAML resolve against
        // this view model.
        BindingContext = injuryReportPhysicalInjuryViewModel;
    }
}
