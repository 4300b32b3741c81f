/*
 * Lets the worker pick full or modified duties from two localized labels and stores the matching
 * duty code on the report's return-to-work data. The page opens with the label for the stored code
 * selected. Next checks that something is picked, then saves the code and moves on to the full pay
 * question.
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
/// The worker's duties now, full or modified; one must be picked. The report keeps the duty's
/// code.
/// </summary>
public partial class InjuryReportCurrentWorkDutiesViewModel : InjuryReportBaseViewModel
{
    /// <summary>
    /// The shown labels are the keys, so a picked label maps straight back to its code.
    /// </summary>
    private readonly Dictionary<string, string> _dutyCodes = new()
    {
        { GarvorioResources.InjuryReport_WorkDuties_Full, InjuryReportReturnToWorkData.FullDuties },
        { GarvorioResources.InjuryReport_WorkDuties_Partial, InjuryReportReturnToWorkData.PartialDuties }
    };

    [ObservableProperty]
    private string _selectedDuty;

    [ObservableProperty]
    private string _selectedDutyErrorMessage;

    [ObservableProperty]
    private bool _isSelectedDutyErrorMessageVisible;

    public List<string> CurrentDuties => _dutyCodes.Keys.ToList();

    public InjuryReportCurrentWorkDutiesViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        // Reverse lookup from code to label. If the stored code matches neither entry, including
        // null on a fresh report, FirstOrDefault yields a default pair whose Key is null, so
        // nothing starts selected.
        SelectedDuty = _dutyCodes.FirstOrDefault(duty => duty.Value == InjuryReportForm.ReturnToWork.CurrentWorkDuties).Key;
    }

    protected override bool IsPageValid()
    {
        IsSelectedDutyErrorMessageVisible = SelectedDuty == null;
        SelectedDutyErrorMessage = IsSelectedDutyErrorMessageVisible ? GarvorioResources.InjuryReport_ErrorMessage_CurrentWorkDuties : null;
        return !IsSelectedDutyErrorMessageVisible;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Next()
    {
        if (!IsPageValid())
        {
            return Task.CompletedTask;
        }

        // The indexer needs SelectedDuty to be one of the dictionary's labels; IsPageValid has
        // only ruled out null.
        InjuryReportForm.ReturnToWork.CurrentWorkDuties = _dutyCodes[SelectedDuty];
        return GoToPageAsync<InjuryReportAreYouReceivingFullPayPage>();
    }
}
