using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// A question of the report answered yes or no (InjuryReportYesNoPage): the question, its
/// explanation when it has one, and the answer, which moves the report on.
/// </summary>
public abstract partial class InjuryReportYesNoViewModel : InjuryReportBaseViewModel
{
    public abstract string BodyHeader { get; }

    public virtual bool HasTooltip => false;

    protected InjuryReportYesNoViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { YesNoNextCommand, MessagePopupCommand });
    }

    /// <summary>
    /// Keeps the answer in the report and goes to the page that follows it.
    /// </summary>
    protected abstract Task OnAnswered(bool answer);

    /// <summary>
    /// The explanation shown by the info icon, for questions that have one.
    /// </summary>
    protected virtual Task ShowTooltip()
    {
        return Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task YesNoNext(bool answer)
    {
        try
        {
            await OnAnswered(answer);
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task MessagePopup()
    {
        return ShowTooltip();
    }
}
