/*
 * Pairs the InjuryReportYesNoPage base with InjuryReportAccidentHappenOutsideAlbertaViewModel and
 * adds no other behaviour of its own.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportAccidentHappenOutsideAlbertaPage : InjuryReportYesNoPage
{
    public InjuryReportAccidentHappenOutsideAlbertaPage(InjuryReportAccidentHappenOutsideAlbertaViewModel injuryReportAccidentHappenOutsideAlbertaViewModel)
    {
        // Data bindings on this page resolve against the view model passed in.
        BindingContext = injuryReportAccidentHappenOutsideAlbertaViewModel;
    }
}
