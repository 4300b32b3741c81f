/*
 * Reuses the InjuryReportYesNoPage base and binds it to
 * InjuryReportAreYouReceivingFullPayViewModel, with no other members.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Pelraro.Jalmenia.Mobile.Converters;

namespace Pelraro.Jalmenia.Mobile.Views.InjuryReport;

public class InjuryReportAreYouReceivingFullPayPage : InjuryReportYesNoPage
{
    public InjuryReportAreYouReceivingFullPayPage(InjuryReportAreYouReceivingFullPayViewModel injuryReportAreYouReceivingFullPayViewModel)
    {
        // From construction on, any bindings on the page read from and write to this view model.
        BindingContext = injuryReportAreYouReceivingFullPayViewModel;
    }

}
