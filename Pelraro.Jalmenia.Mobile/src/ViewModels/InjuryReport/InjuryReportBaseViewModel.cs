using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.Popups;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// What every page of the injury report shares: the report being filled in, the back and exit
/// (cancel) commands, and saving the report as a draft to finish later.
/// </summary>
public abstract partial class InjuryReportBaseViewModel : BaseViewModel
{
    protected IAccountService AccountService { get; }
    protected IInjuryReportService InjuryReportService { get; }

    /// <summary>
    /// The report being filled in; it is shared by the report's pages.
    /// </summary>
    protected InjuryReportData InjuryReportForm
    {
        get => InjuryReportHelper.Instance.InjuryReportForm;
        set => InjuryReportHelper.Instance.InjuryReportForm = value;
    }

    [ObservableProperty]
    private bool _isPageValidationErrorVisible;

    protected InjuryReportBaseViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        AccountService = accountService;
        InjuryReportService = injuryReportService;
        Commands.AddRange(new List<IAsyncRelayCommand> { CancelCommand, BackCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.InjuryReport_Title;
    }

    /// <summary>
    /// Checks the page's answers and shows what is wrong; the report moves on only when true.
    /// </summary>
    protected virtual bool IsPageValid()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Cancel()
    {
        return CancelInjuryReport();
    }

    /// <summary>
    /// Leaving the report (Exit): the user may save it as a draft, which is finished later from
    /// this page, or keep editing.
    /// </summary>
    protected virtual async Task CancelInjuryReport()
    {
        var saveDraft = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.InjuryReport_Summary_ConfirmSaveAsDraftTitle,
            GarvorioResources.InjuryReport_Summary_ConfirmSaveAsDraftText,
            GarvorioResources.InjuryReport_Button_SaveDraft,
            GarvorioResources.InjuryReport_KeepEditingButton);
        if (!saveDraft)
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            InjuryReportForm.IsDraft = true;
            InjuryReportForm.CurrentViewModel = GetType();
            if (!await InjuryReportService.SaveDraftReport(InjuryReportForm))
            {
                await NavigationService.CurrentPage().DisplayAlert(
                    GarvorioResources.InjuryReport_DraftDialogTitle,
                    GarvorioResources.InjuryReport_SaveDraftError,
                    GarvorioResources.Global_OkButton);
                return;
            }

            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.InjuryReport_DraftDialogTitle,
                GarvorioResources.InjuryReport_DraftDialogText,
                GarvorioResources.Global_OkButton);
            await NavigationService.ShellPushRootAsync<DetailHomePage>();
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Back()
    {
        try
        {
            await SetIsSubmitting(true);
            await NavigationService.ShellPopAsync();
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// Moves the report on to the page of TPage, as one guarded submission.
    /// </summary>
    protected async Task GoToPageAsync<TPage>(IDictionary<string, object> parameters = null) where TPage : Page
    {
        try
        {
            await SetIsSubmitting(true);
            await NavigationService.ShellPushAsync<TPage>(parameters ?? new Dictionary<string, object>());
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// Shows a page's explanation (its info icon) over the page.
    /// </summary>
    protected Task ShowMessagePopup(string title, string text)
    {
        return Ioc.Default.GetRequiredService<IMultiAlert>().ShowPopupAsync(new MessagePopup { Title = title, Text = text });
    }
}
