/*
 * Builds the XAML-defined page, binds it to the injected view model, and blocks back-button
 * navigation away from it.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public partial class InjuryReportAddEditInjuryDetailInfoPage : Views.BasePages.InjuryReportBasePage
{
    public InjuryReportAddEditInjuryDetailInfoPage(InjuryReportAddEditInjuryDetailInfoViewModel injuryReportAddEditInjuryDetailInfoViewModel)
    {
        InitializeComponent();
        BindingContext = injuryReportAddEditInjuryDetailInfoViewModel;
    }

    protected override bool OnBackButtonPressed()
    {
        // Returning true marks the hardware back press as handled, so the default pop of this page
        // never happens.
        return true;
    }
}
