/*
 * Subclasses InjuryReportYesNoPage to bind it to InjuryReportLivingOutsideAlbertaViewModel and
 * nothing more.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;
public class InjuryReportLivingOutsideAlbertaPage : InjuryReportYesNoPage
{
    public InjuryReportLivingOutsideAlbertaPage(InjuryReportLivingOutsideAlbertaViewModel livingOutsideAlbertaViewModel)
    {
        // Bindings on the page resolve against the supplied view model.
        BindingContext = livingOutsideAlbertaViewModel;
    }
}
