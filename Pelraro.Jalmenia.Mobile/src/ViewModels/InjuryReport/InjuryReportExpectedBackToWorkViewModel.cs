/*
 * Offers five fixed choices of when the worker expects to be back at work, each a localized label
 * with a stored code. Selecting a choice marks it and clears the rest, and the page opens with the
 * choice that matches the stored code. Next requires one choice to be selected before saving its
 * code and moving on to the earnings and employment page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// When the worker who is not back at work expects to be: one of the choices must be picked; the
/// report keeps its code.
/// </summary>
public partial class InjuryReportExpectedBackToWorkViewModel : InjuryReportBaseViewModel
{
    /// <summary>
    /// Codes such as "2WEEKS" are what the report stores and what InitializeViewModel matches on;
    /// the labels are only shown.
    /// </summary>
    public List<BackToWorkOption> Options { get; } = new()
    {
        new BackToWorkOption(GarvorioResources.InjuryReport_WhenGoBackToWork_2Weeks, "2WEEKS"),
        new BackToWorkOption(GarvorioResources.InjuryReport_WhenGoBackToWork_2To8Weeks, "2TO8WEEKS"),
        new BackToWorkOption(GarvorioResources.InjuryReport_WhenGoBackToWork_2To6Months, "2TO6MONTHS"),
        new BackToWorkOption(GarvorioResources.InjuryReport_WhenGoBackToWork_MoreThan6Months, "6MONTHSPLUS"),
        new BackToWorkOption(GarvorioResources.InjuryReport_WhenGoBackToWork_IDontKnow, "UNKNOWN")
    };

    [ObservableProperty]
    private string _selectedRtwTimeErrorMessage;

    [ObservableProperty]
    private bool _isSelectedRtwTimeErrorMessageVisible;

    public InjuryReportExpectedBackToWorkViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        // Reuses the selection command's method to restore the stored code. A null or unknown code
        // matches no option, so every option starts unselected.
        GoBackToWork(InjuryReportForm.ReturnToWork.WhenExpectGoBackToWork);
    }

    [RelayCommand]
    private void GoBackToWork(string option)
    {
        foreach (var backToWorkOption in Options)
        {
            // Sets every option, not just the chosen one, so at most one is ever selected. For
            // example, choosing "UNKNOWN" after "2WEEKS" turns the first off and the last on.
            backToWorkOption.Selected = backToWorkOption.Option == option;
        }
    }

    protected override bool IsPageValid()
    {
        IsSelectedRtwTimeErrorMessageVisible = !Options.Any(option => option.Selected);
        SelectedRtwTimeErrorMessage = IsSelectedRtwTimeErrorMessageVisible ? GarvorioResources.InjuryReport_ErrorMessage_ExpectedBackToWork : null;
        return !IsSelectedRtwTimeErrorMessageVisible;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Next()
    {
        if (!IsPageValid())
        {
            return Task.CompletedTask;
        }

        // First cannot fail here, because IsPageValid has just found a selected option.
        InjuryReportForm.ReturnToWork.WhenExpectGoBackToWork = Options.First(option => option.Selected).Option;
        return GoToPageAsync<InjuryReportTellUsYourEarningsEmploymentPage>();
    }
}

/// <summary>
/// One choice of when the worker expects to be back at work; the chosen one is highlighted.
/// </summary>
public partial class BackToWorkOption : ObservableObject
{
    public string Label { get; }

    public string Option { get; }

    /// <summary>
    /// Observable, so the option's highlight changes as GoBackToWork flips it.
    /// </summary>
    [ObservableProperty]
    private bool _selected;

    public BackToWorkOption(string label, string option)
    {
        Label = label;
        Option = option;
    }
}
