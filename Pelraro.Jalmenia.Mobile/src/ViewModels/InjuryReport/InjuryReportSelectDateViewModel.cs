using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// A date of the report (InjuryReportSelectDatePage); this one is the date of the accident of a
/// new claim. The date must be given, and can be neither in the future nor before the user's
/// birth; the server then checks the date of an accident.
/// </summary>
public partial class InjuryReportSelectDateViewModel : InjuryReportBaseViewModel
{
    [ObservableProperty]
    private DateTime? _selectedDate;

    [ObservableProperty]
    private string _dateErrorMessage;

    [ObservableProperty]
    private bool _isDateErrorMessageVisible;

    public virtual string BodyHeader => GarvorioResources.InjuryReport_Label_WhenAccidentHappen;

    public virtual string DateDescription => GarvorioResources.InjuryReport_Label_AccidentDate;

    public InjuryReportSelectDateViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        SelectedDate = StoredDate;
    }

    /// <summary>
    /// The date as the report holds it.
    /// </summary>
    protected virtual DateTime? StoredDate
    {
        get => InjuryReportForm.AccidentDate;
        set => InjuryReportForm.AccidentDate = value;
    }

    /// <summary>
    /// The message for a date the page refuses, or null for a date it takes.
    /// </summary>
    protected virtual string ValidateDate(DateTime date)
    {
        if (date.Date > DateTime.Today)
        {
            return GarvorioResources.InjuryReport_Error_DateInFuture;
        }

        if (date.Date < CurrentUser.UserProfile?.BirthDate.Date)
        {
            return GarvorioResources.InjuryReport_Error_DateBeforeBirth;
        }

        return null;
    }

    /// <summary>
    /// What the server says of the date; an accident's date is checked there too.
    /// </summary>
    protected virtual async Task<string> ValidateDateWithServer(DateTime date)
    {
        return await InjuryReportService.ValidateDateOfAccident(date) ? null : GarvorioResources.InjuryReport_Error_DateInvalid;
    }

    /// <summary>
    /// Goes to the page after the date; a new claim's accident is described next.
    /// </summary>
    protected virtual Task GoToNextPage()
    {
        InjuryReportForm.InjuryReportClaim = null;
        return GoToPageAsync<InjuryReportWasMotorVehicleAccidentPage>();
    }

    private void ShowDateError(string message)
    {
        DateErrorMessage = message;
        IsDateErrorMessageVisible = message != null;
    }

    protected override bool IsPageValid()
    {
        ShowDateError(SelectedDate == null ? GarvorioResources.InjuryReport_Error_CanNotEmpty : ValidateDate(SelectedDate.Value));
        return !IsDateErrorMessageVisible;
    }

    [RelayCommand]
    private void DateSelected()
    {
        IsPageValid();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Next()
    {
        if (!IsPageValid())
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            CurrentUser.UserProfile ??= (await AccountService.GetUserProfile()).UserProfile;
            ShowDateError(ValidateDate(SelectedDate.Value) ?? await ValidateDateWithServer(SelectedDate.Value.Date));
            if (IsDateErrorMessageVisible)
            {
                return;
            }
            StoredDate = SelectedDate.Value.Date;
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
            return;
        }
        finally
        {
            await SetIsSubmitting(false);
        }

        await GoToNextPage();
    }
}
