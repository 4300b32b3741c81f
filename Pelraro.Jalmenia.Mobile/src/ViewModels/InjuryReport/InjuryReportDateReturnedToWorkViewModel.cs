/*
 * Supplies the date page's texts, storage and checks for the day the worker went back to work; a
 * valid date leads on to the current duties question. Its lower bound is the first day of missed
 * work, which the earlier date page stored on the same report.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// The day the worker went back to work: not in the future, and not before the first day of
/// missed work.
/// </summary>
public partial class InjuryReportDateReturnedToWorkViewModel : InjuryReportSelectDateViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_DateReturnedToWork;

    public override string DateDescription => GarvorioResources.InjuryReport_Placeholder_DateReturnedToWork;

    public InjuryReportDateReturnedToWorkViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    protected override DateTime? StoredDate
    {
        get => InjuryReportForm.ReturnToWork.DateReturnedToWork;
        set => InjuryReportForm.ReturnToWork.DateReturnedToWork = value;
    }

    protected override string ValidateDate(DateTime date)
    {
        if (date.Date > DateTime.Today)
        {
            return GarvorioResources.InjuryReport_ErrorMessage_FutureReturnedToWorkDate;
        }

        // Compares dates only, so returning on the same day as first missing work passes. If no
        // first missed day was stored, the null comparison is false and the date passes.
        if (date.Date < InjuryReportForm.ReturnToWork.DateFirstMissedWork?.Date)
        {
            return GarvorioResources.InjuryReport_ErrorMessage_ReturnedToWorkBeforeMissing;
        }

        return null;
    }

    protected override Task<string> ValidateDateWithServer(DateTime date)
    {
        // Nothing is checked with the server for this date; the result is always null.
        return Task.FromResult<string>(null);
    }

    protected override Task GoToNextPage()
    {
        return GoToPageAsync<InjuryReportCurrentWorkDutiesPage>();
    }
}
