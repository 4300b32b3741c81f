/*
 * Supplies the date page's texts, the report field it reads and writes, and the checks for the
 * first day of missed work; the shared date flow lives in InjuryReportSelectDateViewModel. A valid
 * date leads to the have-you-returned-to-work question.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// The first day of missed work: not in the future, and not before the accident.
/// </summary>
public partial class InjuryReportDateFirstMissedWorkViewModel : InjuryReportSelectDateViewModel
{
    public override string BodyHeader => GarvorioResources.InjuryReport_Label_FirstDayOfMissedWork;

    public override string DateDescription => GarvorioResources.InjuryReport_Placeholder_FirstDayOfMissedWork;

    public InjuryReportDateFirstMissedWorkViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
    }

    /// <summary>
    /// Read and written on the shared report's ReturnToWork data, where the returned-to-work date
    /// page later checks against it.
    /// </summary>
    protected override DateTime? StoredDate
    {
        get => InjuryReportForm.ReturnToWork.DateFirstMissedWork;
        set => InjuryReportForm.ReturnToWork.DateFirstMissedWork = value;
    }

    protected override string ValidateDate(DateTime date)
    {
        if (date.Date > DateTime.Today)
        {
            return GarvorioResources.InjuryReport_Error_DateInFuture;
        }

        // The accident's date is the claim's, or the one given for a new claim.
        var accidentDate = InjuryReportForm.InjuryReportClaim?.AccidentDate ?? InjuryReportForm.AccidentDate;
        // A lifted comparison: when no accident date is known, accidentDate?.Date is null and the
        // comparison is false, so the date passes. For example, an accident on the 10th and a
        // first missed day on the 9th gives the error.
        if (date.Date < accidentDate?.Date)
        {
            return GarvorioResources.InjuryReport_ErrorMessage_MissedBeforeAccident;
        }

        return null;
    }

    protected override Task<string> ValidateDateWithServer(DateTime date)
    {
        return Task.FromResult<string>(null);
    }

    protected override Task GoToNextPage()
    {
        return GoToPageAsync<InjuryReportHaveYouReturnedToWorkPage>();
    }
}
