/*
 * Edits one entry of InjuryReportForm.EarningsEmployment.OtherEmployers, or creates a new entry
 * when no Employer has been accepted. The Employer query property copies the entry's fields into
 * the editable properties and re-runs initialisation, which switches the title. Add appends a new
 * entry, Save writes back into the held entry, Delete removes it, and each then pops the page. Add
 * and Save first call IsPageValid, which sets the three messages, and a failed check leaves the
 * list unchanged.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// Adds another employer of the worker to the report, or changes or deletes one (the employer
/// passed in): its business name, which is required, and the supervisor's phone number, which
/// must be a phone number when given. The same employer is not added twice.
/// </summary>
[QueryProperty(nameof(Employer), nameof(Employer))]
public partial class InjuryReportAddEditEmployerViewModel : InjuryReportBaseViewModel
{
    /// <summary>
    /// Null while adding. Otherwise it is the list entry itself, which Save changes in place and
    /// Delete removes.
    /// </summary>
    private InjuryReportEmployerInfo _employer;

    [ObservableProperty]
    private string _businessName;

    [ObservableProperty]
    private string _businessNameErrorMessage;

    [ObservableProperty]
    private string _supervisorsPhone;

    [ObservableProperty]
    private string _supervisorsPhoneErrorMessage;

    /// <summary>
    /// Holds the duplicate-employer error, kept apart from the two per-field messages.
    /// </summary>
    [ObservableProperty]
    private string _validationMessage;

    /// <summary>
    /// Stays true until the Employer setter accepts an entry, and it picks the title heading.
    /// </summary>
    public bool IsNewEmployer => _employer == null;

    public InjuryReportAddEditEmployerViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        // MessagePopupCommand only shows information; the other three change the employer list.
        Commands.AddRange(new List<IAsyncRelayCommand> { AddCommand, SaveCommand, DeleteCommand, MessagePopupCommand });
    }

    /// <summary>
    /// The employer to change; only one the report holds is taken.
    /// </summary>
    public InjuryReportEmployerInfo Employer
    {
        get => _employer;
        set
        {
            // Ignores null and any object not already in OtherEmployers, as judged by Contains, so
            // the page stays in add mode.
            if (value == null || !InjuryReportForm.EarningsEmployment.OtherEmployers.Contains(value))
            {
                return;
            }
            _employer = value;
            BusinessName = value.BusinessName;
            SupervisorsPhone = value.SupervisorsPhone;
            OnPropertyChanged(nameof(IsNewEmployer));
            // Re-runs initialisation so the title changes to the edit heading now that
            // IsNewEmployer is false.
            InitializeViewModel();
        }
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        Title = IsNewEmployer ? GarvorioResources.InjuryReport_OtherEmployer_NewEmployerHeading : GarvorioResources.InjuryReport_OtherEmployer_EditEmployerHeading;
    }

    /// <summary>
    /// Cancelling here only pops this page rather than using the base's cancel.
    /// </summary>
    protected override Task CancelInjuryReport()
    {
        return NavigationService.ShellPopAsync();
    }

    protected override bool IsPageValid()
    {
        // All three checks run on every call, so each message is set or cleared together and a
        // fixed error disappears.
        BusinessNameErrorMessage = string.IsNullOrWhiteSpace(BusinessName) ? GarvorioResources.InjuryReport_ErrorMessage_BusinessNameRequired : null;
        // A blank phone is allowed; a non-blank one must pass IsValidPhoneNumber.
        SupervisorsPhoneErrorMessage = !string.IsNullOrWhiteSpace(SupervisorsPhone) && !DataFormatValidationHelper.IsValidPhoneNumber(SupervisorsPhone)
            ? GarvorioResources.InjuryReport_ErrorMessage_InvalidPhoneNumber
            : null;

        // The employer being changed is not compared with itself.
        var duplicate = InjuryReportForm.EarningsEmployment.OtherEmployers.Any(employer =>
            employer != _employer &&
            string.Equals(employer.BusinessName?.Trim(), BusinessName?.Trim(), StringComparison.OrdinalIgnoreCase) &&
            (employer.SupervisorsPhone ?? string.Empty) == (SupervisorsPhone ?? string.Empty));
        // Example: an entry named " Shop " with a null phone matches a typed "shop" with an empty
        // phone, because names are trimmed and compared ignoring case and null counts as empty.
        // Phones are otherwise compared exactly and untrimmed, so "1234" and "12 34" differ.
        ValidationMessage = duplicate ? GarvorioResources.InjuryReport_OtherEmployer_DuplicateError : null;

        // Valid only when none of the three messages is set.
        return BusinessNameErrorMessage == null && SupervisorsPhoneErrorMessage == null && ValidationMessage == null;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Add()
    {
        if (!IsPageValid())
        {
            return;
        }

        // The name is stored trimmed, but the phone is stored as typed.
        InjuryReportForm.EarningsEmployment.OtherEmployers.Add(new InjuryReportEmployerInfo
        {
            BusinessName = BusinessName.Trim(),
            SupervisorsPhone = SupervisorsPhone
        });
        await NavigationService.ShellPopAsync();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Save()
    {
        if (!IsPageValid())
        {
            return;
        }

        // Writes into the held entry, so its place in the list stays the same.
        _employer.BusinessName = BusinessName.Trim();
        _employer.SupervisorsPhone = SupervisorsPhone;
        await NavigationService.ShellPopAsync();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Delete()
    {
        // Removes the held entry without running IsPageValid.
        InjuryReportForm.EarningsEmployment.OtherEmployers.Remove(_employer);
        await NavigationService.ShellPopAsync();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task MessagePopup()
    {
        // Shows a titled popup about whether employers will be contacted; nothing on the form
        // changes.
        return ShowMessagePopup(GarvorioResources.InjuryReport_WillEmployersBeContact_Title, GarvorioResources.InjuryReport_WillEmployersBeContact_Text);
    }
}
