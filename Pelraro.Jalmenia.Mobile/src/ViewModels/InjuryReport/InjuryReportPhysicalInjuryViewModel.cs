using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// What was injured: the injuries added so far, each opened for editing, and adding another up to
/// the limit. Going on with none added asks whether the injury is physical (add one) or mental
/// (the mental health question).
/// </summary>
public partial class InjuryReportPhysicalInjuryViewModel : InjuryReportBaseViewModel
{
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasInjuries))]
    [NotifyPropertyChangedFor(nameof(CanAddInjuries))]
    private List<InjuryReportInjuryDetailInfo> _injuries = new();

    public bool HasInjuries => Injuries.Count > 0;

    public bool CanAddInjuries => Injuries.Count < InjuryReportHelper.MaxInjuries;

    public string NextButtonText => GarvorioResources.Global_NextButton;

    public InjuryReportPhysicalInjuryViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand, GoToAddInjuryInfoCommand, GoToEditInjuryInfoCommand });
    }

    /// <summary>
    /// The list is read again each time the page shows, after an injury was added, changed or
    /// deleted. A changed injury is the same object, which does not announce its changes, so the
    /// list is emptied first and every row is drawn again from the injury as it now is.
    /// </summary>
    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        Injuries = new();
        Injuries = InjuryReportForm.InjuryDetail.Injuries.ToList();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToAddInjuryInfo()
    {
        return GoToPageAsync<InjuryReportAddEditInjuryDetailInfoPage>();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToEditInjuryInfo(InjuryReportInjuryDetailInfo injury)
    {
        return GoToPageAsync<InjuryReportAddEditInjuryDetailInfoPage>(new Dictionary<string, object> { { "InjuryInfo", injury } });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Next()
    {
        if (HasInjuries)
        {
            await GoToPageAsync<InjuryReportMentalHealthConcernsPage>();
            return;
        }

        var mentalInjury = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.InjuryReport_NoInjuryDialog_Title,
            GarvorioResources.InjuryReport_NoInjuryDialog_Text,
            GarvorioResources.InjuryReport_NoInjuryDialog_MentalOption,
            GarvorioResources.InjuryReport_NoInjuryDialog_PhysicalOption);
        if (mentalInjury)
        {
            await GoToPageAsync<InjuryReportMentalHealthConcernsPage>();
        }
        else
        {
            await GoToPageAsync<InjuryReportAddEditInjuryDetailInfoPage>();
        }
    }
}
