using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.SecureProxy.Api.Models.Registration;

namespace Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;

/// <summary>
/// What the account registration pages share: the registration being filled in (handed from
/// page to page), the page-level error with its help link, and cancelling back to sign-in.
/// </summary>
public abstract partial class RegistrationBaseViewModel : BaseViewModel, IQueryAttributable
{
    protected IRegistrationService RegistrationService { get; }

    public RegistrationBase Registration { get; set; }

    [ObservableProperty]
    private bool isPageErrorVisible;

    [ObservableProperty]
    private string pageInfoErrorMessage;

    public bool DisplayNeedHelp => true;

    protected RegistrationBaseViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IRegistrationService registrationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        RegistrationService = registrationService;
        Commands.AddRange(new List<IAsyncRelayCommand> { CancelCommand });
    }

    /// <summary>
    /// The registration handed on by the previous page (its type varies, so it is not a
    /// QueryProperty, which needs the exact type).
    /// </summary>
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue(nameof(Registration), out var registration))
            Registration = (RegistrationBase)registration;
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.AccountRegistration_Title;
    }

    /// <summary>
    /// Shows the page-level error; null hides it.
    /// </summary>
    protected void SetPageError(string message)
    {
        PageInfoErrorMessage = message;
        IsPageErrorVisible = message != null;
    }

    protected Task GoToNextPage<TPage>() where TPage : Page
    {
        return NavigationService.ShellPushAsync<TPage>(new Dictionary<string, object> { { nameof(Registration), Registration } });
    }

    public override bool OnBackButtonPressed()
    {
        CancelCommand.Execute(null);
        return true;
    }

    [RelayCommand]
    private Task NeedHelp() => SafePushAsync<LoginHelpPage>();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Cancel()
    {
        var confirmed = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.AccountRegistration_CancelDialogTitle,
            CancelDialogText,
            GarvorioResources.AccountRegistration_CancelDialogPositive,
            GarvorioResources.AccountRegistration_CancelDialogNegative);
        if (confirmed)
        {
            await NavigationService.ShellPushRootAsync<LoginPage>();
        }
    }

    protected virtual string CancelDialogText => GarvorioResources.AccountRegistration_CancelDialogText;
}
