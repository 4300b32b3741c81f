/*
 * Drives the shell's flyout menu. Each navigation command first closes the flyout, then navigates,
 * and SignOut ends the session once the user confirms. The notifications entry shows the unread
 * count from the shared UnreadAnnouncementsViewModel instance and is refreshed whenever any
 * property of that instance changes. Sign-out runs in a fixed order: server logout, cancel tasks
 * in flight, reset token expiry and the authenticated HTTP client, clear the current user, send
 * LogoutMessage, track the event, push the login page as root, and only then reset cancellation.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Messages;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The shell's flyout: the way to each area of the app, and signing out.
/// </summary>
public partial class ShellViewModel : BaseViewModel
{
    private readonly IAccountService _accountService;
    private readonly ISystemService _systemService;

    public ShellViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IAccountService accountService,
        ISystemService systemService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _accountService = accountService;
        _systemService = systemService;
        Commands.AddRange(new List<IAsyncRelayCommand> { SignOutCommand, NotificationsCommand });
        // Any property change on the shared instance re-raises NotificationsMenuText, not only
        // changes to UnreadCount. This class never removes the handler, so the shared instance
        // keeps a reference to this view model.
        UnreadAnnouncementsViewModel.GetInstance().PropertyChanged += (s, e) => OnPropertyChanged(nameof(NotificationsMenuText));
    }

    /// <summary>
    /// The notifications entry, with the count of those not yet viewed.
    /// </summary>
    public string NotificationsMenuText
    {
        get
        {
            var count = UnreadAnnouncementsViewModel.GetInstance().UnreadCount;
            // Zero or less shows the bare title. A count of 3 gives the title followed by "(3)".
            return count > 0 ? $"{GarvorioResources.Notifications_Title} ({count})" : GarvorioResources.Notifications_Title;
        }
    }

    [RelayCommand]
    private Task Home()
    {
        // Home and GoToArea have no CanExecute and are not in Commands, so they run even while
        // submitting.
        Shell.Current.FlyoutIsPresented = false;
        return NavigationService.ShellPushRootAsync<DetailHomePage>();
    }

    /// <summary>
    /// Opens the first page of an area, named by its route.
    /// </summary>
    [RelayCommand]
    private Task GoToArea(string route)
    {
        Shell.Current.FlyoutIsPresented = false;
        return SafePushAsync(route);
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Notifications()
    {
        Shell.Current.FlyoutIsPresented = false;
        return SafePushAsync<NotificationsPage>();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task SignOut()
    {
        // The flyout closes before the prompt, so the alert shows over the current page.
        Shell.Current.FlyoutIsPresented = false;
        var confirmed = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.Menu_ConfirmSignoutTitle,
            GarvorioResources.Menu_ConfirmSignoutText,
            GarvorioResources.Menu_SignOut_YesButtonText,
            GarvorioResources.Menu_SignOut_NoButtonText);
        // Declining leaves everything as it was. The busy state has not been set yet.
        if (!confirmed)
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            // If the server logout throws, none of the later steps runs and the local session
            // stays as it was.
            await _accountService.Logout();
            NetworkCancellationService.CancelOngoingTasks();
            // Token expiry and the HTTP client are reset only after in-flight tasks have been
            // cancelled.
            _systemService.ResetTokenExpiry();
            _systemService.ResetAuthHttpClient();
            CurrentUser.Clear();
            // Sent after the local user data is cleared.
            WeakReferenceMessenger.Default.Send(new LogoutMessage());
            AnalyticsService.TrackCustomEvent(nameof(ShellViewModel), App.Message_Logout);
            await NavigationService.ShellPushRootAsync<LoginPage>();
            // Reset comes last, after the login page is pushed, so the cancellation stays in
            // effect through every sign-out step.
            NetworkCancellationService.Reset();
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // The busy state is cleared even when a sign-out step fails.
            await SetIsSubmitting(false);
        }
    }
}
