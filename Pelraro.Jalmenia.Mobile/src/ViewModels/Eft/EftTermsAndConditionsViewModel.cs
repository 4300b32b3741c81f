using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.Eft;

namespace Pelraro.Jalmenia.Mobile.ViewModels.Eft;

/// <summary>
/// The direct deposit terms and conditions: accepting them leads to the banking details; declining
/// them is recorded and the user goes home.
/// </summary>
[QueryProperty(nameof(IsUpdate), nameof(IsUpdate))]
public partial class EftTermsAndConditionsViewModel : BaseViewModel
{
    private readonly IDirectDepositService _directDepositService;

    /// <summary>
    /// True when banking details are already on file, which the user is updating.
    /// </summary>
    public bool IsUpdate { get; set; }

    public string TermsContent => GarvorioResources.EFT_TermsContent;

    /// <summary>
    /// Set by the terms' view once they have been scrolled to their end.
    /// </summary>
    [ObservableProperty]
    private bool termsRead;

    [ObservableProperty]
    private bool showSpinner;

    public EftTermsAndConditionsViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IDirectDepositService directDepositService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _directDepositService = directDepositService;
        Commands.AddRange(new List<IAsyncRelayCommand> { SubmitCommand, CancelCommand });
    }

    public override void InitializeViewModel()
    {
        Title = IsUpdate ? GarvorioResources.EFT_Title_Update : GarvorioResources.EFT_Title_Apply;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Submit() => SafePushAsync<EftApplicationPage>(nameof(EftApplicationViewModel.IsUpdate), IsUpdate);

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Cancel()
    {
        try
        {
            await SetIsSubmitting(true);
            ShowSpinner = true;
            if (!await _directDepositService.DeclineDirectDepositTermsAndConditions())
            {
                await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.GenericError_Title, GarvorioResources.GenericError_Text, GarvorioResources.GenericError_CloseButton);
                return;
            }
            await NavigationService.ShellPushRootAsync<DetailHomePage>();
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            ShowSpinner = false;
            await SetIsSubmitting(false);
        }
    }
}
