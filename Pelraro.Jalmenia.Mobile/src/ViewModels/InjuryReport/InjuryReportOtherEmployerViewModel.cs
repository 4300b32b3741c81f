using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// The worker's other employers: those added so far, each opened for editing, and adding another
/// up to the limit.
/// </summary>
public partial class InjuryReportOtherEmployerViewModel : InjuryReportBaseViewModel
{
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanAddEmployer))]
    private List<InjuryReportEmployerInfo> _employers = new();

    public bool CanAddEmployer => Employers.Count < InjuryReportHelper.MaxOtherEmployers;

    public InjuryReportOtherEmployerViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand, AddAnotherEmployerCommand, EditEmployerCommand });
    }

    /// <summary>
    /// The list is read again each time the page shows, after an employer was added, changed or
    /// deleted. A changed employer is the same object, which does not announce its changes, so the
    /// list is emptied first and every row is drawn again from the employer as it now is.
    /// </summary>
    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        Employers = new();
        Employers = InjuryReportForm.EarningsEmployment.OtherEmployers.ToList();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task AddAnotherEmployer()
    {
        return GoToPageAsync<InjuryReportAddEditEmployerPage>();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task EditEmployer(InjuryReportEmployerInfo employer)
    {
        return GoToPageAsync<InjuryReportAddEditEmployerPage>(new Dictionary<string, object> { { "Employer", employer } });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Next()
    {
        return GoToPageAsync<InjuryReportEmploymentDetailsPage>();
    }
}
