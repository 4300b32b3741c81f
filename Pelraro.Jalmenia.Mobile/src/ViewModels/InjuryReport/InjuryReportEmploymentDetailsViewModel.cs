/*
 * Collects four required texts: the occupation, kept on the report's earnings and employment data,
 * and the business name, address and supervisor's name, kept on its employer data. The page opens
 * with whatever the report already holds. Next checks every field at once so all errors show
 * together, then stores the trimmed values and moves to the SIN page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// The worker's occupation and the employer at the time of the accident: the business's name and
/// address and the supervisor's name, each of them required.
/// </summary>
public partial class InjuryReportEmploymentDetailsViewModel : InjuryReportBaseViewModel
{
    [ObservableProperty]
    private string _occupation;

    [ObservableProperty]
    private string _occupationErrorMessage;

    [ObservableProperty]
    private bool _isOccupationErrorMessageVisible;

    [ObservableProperty]
    private string _businessName;

    [ObservableProperty]
    private string _businessNameErrorMessage;

    [ObservableProperty]
    private bool _isBusinessNameErrorMessageVisible;

    [ObservableProperty]
    private string _businessAddress;

    [ObservableProperty]
    private string _businessAddressErrorMessage;

    [ObservableProperty]
    private bool _isBusinessAddressErrorMessageVisible;

    [ObservableProperty]
    private string _supervisorsName;

    [ObservableProperty]
    private string _supervisorsNameErrorMessage;

    [ObservableProperty]
    private bool _isSupervisorsNameErrorMessageVisible;

    public InjuryReportEmploymentDetailsViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        // Employer may be null, hence the null-conditional reads below. EarningsEmployment is
        // dereferenced directly, so it must already exist.
        Occupation = InjuryReportForm.EarningsEmployment.Occupation;
        BusinessName = InjuryReportForm.Employer?.BusinessName;
        BusinessAddress = InjuryReportForm.Employer?.BusinessLocation;
        SupervisorsName = InjuryReportForm.Employer?.SupervisorsName;
    }

    /// <summary>
    /// Returns the message when the value is null, empty or only whitespace, and null otherwise, so
    /// a field of just spaces is rejected.
    /// </summary>
    private static string Required(string value, string message)
    {
        return string.IsNullOrWhiteSpace(value) ? message : null;
    }

    protected override bool IsPageValid()
    {
        OccupationErrorMessage = Required(Occupation, GarvorioResources.InjuryReport_Occupation_RequiredErrorMessage);
        // Visibility follows the message: a null message hides the error, and any message shows
        // it.
        IsOccupationErrorMessageVisible = OccupationErrorMessage != null;
        BusinessNameErrorMessage = Required(BusinessName, GarvorioResources.InjuryReport_ErrorMessage_BusinessNameRequired);
        IsBusinessNameErrorMessageVisible = BusinessNameErrorMessage != null;
        BusinessAddressErrorMessage = Required(BusinessAddress, GarvorioResources.InjuryReport_BusinessAddress_RequiredErrorMessage);
        IsBusinessAddressErrorMessageVisible = BusinessAddressErrorMessage != null;
        SupervisorsNameErrorMessage = Required(SupervisorsName, GarvorioResources.InjuryReport_ErrorMessage_SupervisorsNameRequired);
        IsSupervisorsNameErrorMessageVisible = SupervisorsNameErrorMessage != null;
        // Every field is checked before the result is computed, so all four error messages update
        // in one pass instead of stopping at the first.
        return !(IsOccupationErrorMessageVisible || IsBusinessNameErrorMessageVisible || IsBusinessAddressErrorMessageVisible || IsSupervisorsNameErrorMessageVisible);
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Next()
    {
        if (!IsPageValid())
        {
            return Task.CompletedTask;
        }

        // The checks above guarantee none of these values is null, so Trim can be called. It drops
        // surrounding spaces, so " Clerk " is stored as "Clerk".
        InjuryReportForm.EarningsEmployment.Occupation = Occupation.Trim();
        // Created only when missing, so an employer record already on the report keeps any other
        // values it holds.
        InjuryReportForm.Employer ??= new InjuryReportEmployerInfo();
        InjuryReportForm.Employer.BusinessName = BusinessName.Trim();
        InjuryReportForm.Employer.BusinessLocation = BusinessAddress.Trim();
        InjuryReportForm.Employer.SupervisorsName = SupervisorsName.Trim();
        return GoToPageAsync<InjuryReportSinPage>();
    }
}
