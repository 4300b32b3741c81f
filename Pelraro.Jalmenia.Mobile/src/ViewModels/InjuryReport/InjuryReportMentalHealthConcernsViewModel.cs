/*
 * Records whether the accident brought mental health concerns and makes sure the report holds at
 * least one injury. A yes always goes on to the treatment question. A no with an empty injury list
 * shows a notice and pops this page, while a no with injuries goes on as usual. The page also has
 * an info icon whose popup explains the question.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Whether the accident brought mental health concerns. A report needs an injury of some kind:
/// with no physical injury added, a no sends the user back to add one.
/// </summary>
public partial class InjuryReportMentalHealthConcernsViewModel : InjuryReportYesNoViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_MentalHealthConcerns_Title;

    public override bool HasTooltip => true;

    public InjuryReportMentalHealthConcernsViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    protected override Task ShowTooltip()
    {
        return ShowMessagePopup(GarvorioResources.InjuryReport_MentalHealthConcerns_TooltipTitle, GarvorioResources.InjuryReport_MentalHealthConcerns_TooltipText);
    }

    protected override async Task OnAnswered(bool answer)
    {
        InjuryReportForm.InjuryDetail.HasMentalHealthConcern = answer;
        // The answer is stored first, so a no is kept even when the user is sent back. For
        // example, a no with zero injuries pops the page, and a no with one injury moves on.
        if (!answer && InjuryReportForm.InjuryDetail.Injuries.Count == 0)
        {
            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.InjuryReport_NoInjuryDialog_Title,
                GarvorioResources.InjuryReport_ErrorMessage_InjuryListEmpty,
                GarvorioResources.Global_OkButton);
            await NavigationService.ShellPopAsync();
            return;
        }

        await GoToPageAsync<InjuryReportAreYouReceivingTreatmentPage>();
    }
}
