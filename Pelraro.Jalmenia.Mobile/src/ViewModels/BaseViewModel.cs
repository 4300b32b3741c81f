using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// What every view model shares: the title, the busy state that disables the commands in
/// Commands while a submission runs, initialization when its page is navigated to, and the
/// common error handling.
/// </summary>
public abstract partial class BaseViewModel : ObservableObject
{
    protected INavigationService NavigationService { get; }
    protected IAppInfoHelper AppInfoHelper { get; }
    protected INetworkCancellationService NetworkCancellationService { get; }
    protected AnalyticsService AnalyticsService { get; }

    /// <summary>
    /// The commands whose CanExecute follows the busy state.
    /// </summary>
    public List<IAsyncRelayCommand> Commands { get; } = new();

    [ObservableProperty]
    private string title;

    [ObservableProperty]
    private bool showHomeButtons;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanExecute))]
    private bool isBusy;

    public bool CanExecute => !IsBusy;

    public CurrentUser CurrentUser => CurrentUser.Instance;

    // The home buttons' icons.
    public string BottomNavigationIconHome => "icon_home_bottom";
    public string BottomNavigationIconExpense => "icon_expense_bottom";
    public string BottomNavigationIconPayment => "icon_payment_bottom";
    public string BottomNavigationIconContact => "icon_contact_bottom";

    protected BaseViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
    {
        NavigationService = navigationService;
        AppInfoHelper = appInfoHelper;
        NetworkCancellationService = networkCancellationService;
        AnalyticsService = analyticsService;
    }

    /// <summary>
    /// Run by the page each time it is navigated to: the synchronous set-up, then the loading.
    /// </summary>
    [RelayCommand]
    private async Task Initialize(object parameter)
    {
        InitializeViewModel();
        await InitializeAsync(parameter);
    }

    public virtual void InitializeViewModel()
    {
    }

    public virtual Task InitializeAsync(object parameter)
    {
        return Task.CompletedTask;
    }

    public virtual Task OnResume()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// The hardware back button; true stops the default pop.
    /// </summary>
    public virtual bool OnBackButtonPressed()
    {
        return false;
    }

    public Task SetIsSubmitting(bool isSubmitting)
    {
        return MainThread.InvokeOnMainThreadAsync(() =>
        {
            IsBusy = isSubmitting;
            foreach (var command in Commands)
            {
                command.NotifyCanExecuteChanged();
            }
        });
    }

    /// <summary>
    /// Pushes a page, with one query parameter when a key is given, as one guarded submission.
    /// </summary>
    protected Task SafePushAsync<TPage>(string key = null, object value = null) where TPage : Page
    {
        return SafePushAsync(typeof(TPage).Name, key == null ? null : new Dictionary<string, object> { { key, value } });
    }

    // The home buttons under each page: home, expenses, payments, contact us and the menu.
    [RelayCommand]
    private Task GoToHome() => NavigationService.ShellPushRootAsync<DetailHomePage>();

    [RelayCommand]
    private Task GoToExpenses() => SafePushAsync("ExpenseSubmissionSelectClaimNumberPage");

    [RelayCommand]
    private Task GoToPayments() => SafePushAsync("PaymentsPage");

    [RelayCommand]
    private Task GoToContactUs() => SafePushAsync("ContactUsLandingPage");

    [RelayCommand]
    private void ToggleFlyout() => Shell.Current.FlyoutIsPresented = !Shell.Current.FlyoutIsPresented;

    /// <summary>
    /// Pushes the page of a route as one guarded submission.
    /// </summary>
    protected async Task SafePushAsync(string route, IDictionary<string, object> parameters = null)
    {
        try
        {
            await SetIsSubmitting(true);
            await NavigationService.ShellPushAsync(route, parameters);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// Records the error and tells the user something went wrong; an expired sign-in goes to
    /// the sign-in page instead.
    /// </summary>
    public void OnApplicationErrorOccurred(Exception ex)
    {
        AnalyticsService.TrackApplicationErrorOccurredEvent(ex);
        Sentry.SentrySdk.CaptureException(ex);

        if (ex is UnauthorizedAccessException || (ex as HttpRequestException)?.StatusCode == System.Net.HttpStatusCode.Unauthorized)
        {
            DisplayUnauthorizedErrorPage();
            return;
        }

        // No connection to the server: the page that asked shows its no-connection page, if it names one.
        if ((ex as HttpRequestException)?.HttpRequestError == HttpRequestError.ConnectionError && NavigationService.CurrentPage() is BaseNavbarPage { OnDataRequestRouteSegment: { } dataRequestPage })
        {
            MainThread.BeginInvokeOnMainThread(async () => await NavigationService.ShellPushAsync(dataRequestPage.Name));
            return;
        }

        MainThread.BeginInvokeOnMainThread(async () =>
            await NavigationService.CurrentPage()?.DisplayAlert(GarvorioResources.GenericError_Title, GarvorioResources.GenericError_Text, GarvorioResources.GenericError_CloseButton));
    }

    /// <summary>
    /// The sign-in has expired: the user is told and taken back to the sign-in page.
    /// </summary>
    public void DisplayUnauthorizedErrorPage()
    {
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await NavigationService.CurrentPage()?.DisplayAlert(GarvorioResources.Login_ErrorAlertTitle, GarvorioResources.Login_ErrorInvalidToken, GarvorioResources.Loging_ErrorAlertClose);
            await NavigationService.ShellPushRootAsync<LoginPage>();
        });
    }
}
