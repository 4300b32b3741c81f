/*
 * Builds the notification list and acts on single notifications. InitializeAsync loads the
 * notifications newest first and turns each into a NotificationItem through ToItem, which picks
 * its title, body, button text and route by NotificationTypeCode. It then marks the list viewed on
 * the server and resets the shared unread state. Open records the read status before navigating to
 * the item's route with the notification as parameter. Remove deletes on the server before
 * dropping the item from the collection. HasNotifications is raised by hand after each change to
 * the collection.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// One notification as the list shows it.
/// </summary>
public class NotificationItem
{
    public Notification Notification { get; set; }
    /// <summary>
    /// Title, Body, CommandText and Route are filled once by NotificationsViewModel.ToItem and
    /// raise no change notifications.
    /// </summary>
    public string Title { get; set; }
    public string Body { get; set; }
    public string CommandText { get; set; }
    public string Route { get; set; }
    /// <summary>
    /// Requires Notification to be set. A timestamp dated today shows the localized today text. Any
    /// other date is formatted as abbreviated month, two-digit day and four-digit year in the
    /// current culture. A null timestamp compares unequal to today and yields null.
    /// </summary>
    public string Recency => Notification.CreateTimestamp?.Date == DateTime.Today
        ? GarvorioResources.Notifications_RecencyTextToday
        : Notification.CreateTimestamp?.ToString("MMM dd, yyyy");
    /// <summary>
    /// Reads the flag live, so it turns false once Open sets ReadInd on the same Notification
    /// object.
    /// </summary>
    public bool IsUnread => !Notification.ReadInd;
}

/// <summary>
/// The user's notifications: opening the list marks them viewed; opening one marks it read and
/// goes to its page; one can be removed.
/// </summary>
public partial class NotificationsViewModel : BaseViewModel
{
    private readonly INotificationService _notificationService;

    public ObservableCollection<NotificationItem> Notifications { get; } = new();

    /// <summary>
    /// Computed from the collection, so it raises no change notification of its own; every change
    /// to Notifications is followed by an explicit OnPropertyChanged for it.
    /// </summary>
    public bool HasNotifications => Notifications.Count > 0;

    public NotificationsViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        INotificationService notificationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _notificationService = notificationService;
        // Registers Open and Remove, both guarded by the base CanExecute, in the base class's
        // Commands list.
        Commands.AddRange(new List<IAsyncRelayCommand> { OpenCommand, RemoveCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Notifications_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            // Cleared so that reopening the page rebuilds the list instead of appending
            // duplicates.
            Notifications.Clear();
            // Descending order on the nullable timestamp places notifications without a timestamp
            // after all dated ones.
            foreach (var notification in (await _notificationService.GetNotifications()).OrderByDescending(n => n.CreateTimestamp))
                Notifications.Add(ToItem(notification));
            OnPropertyChanged(nameof(HasNotifications));
            // Marked viewed only after the list has loaded; if loading throws, this call and the
            // unread reset are both skipped.
            await _notificationService.SetUserNotificationViewedStatus();
            // Resets the shared UnreadAnnouncementsViewModel instance through its command, passing
            // no parameter.
            UnreadAnnouncementsViewModel.GetInstance().ResetDataCommand.Execute(null);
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

    private static NotificationItem ToItem(Notification notification)
    {
        var item = new NotificationItem { Notification = notification };
        // The six codes handled here get fixed resource texts and one of three routes. The two
        // treatment plan codes share body and button text and differ only in title.
        switch (notification.NotificationTypeCode)
        {
            case NotificationTypeCode.TreatmentPlanAdded:
                (item.Title, item.Body, item.CommandText, item.Route) = (GarvorioResources.Notifications_TreatmentPlanApproved, GarvorioResources.Notifications_TreatmentPlanBodyText, GarvorioResources.Notifications_TreatmentPlanCommandString, "TreatmentPlanPage");
                break;
            case NotificationTypeCode.TreatmentPlanUpdated:
                (item.Title, item.Body, item.CommandText, item.Route) = (GarvorioResources.Notifications_TreatmentPlanUpdated, GarvorioResources.Notifications_TreatmentPlanBodyText, GarvorioResources.Notifications_TreatmentPlanCommandString, "TreatmentPlanPage");
                break;
            case NotificationTypeCode.PreAuthorizedTreatment:
                (item.Title, item.Body, item.CommandText, item.Route) = (GarvorioResources.Notifications_TreatmentPreApproved, GarvorioResources.Notifications_TreatmentPreApprovedBodyText, GarvorioResources.Notifications_TreatmentPlanCommandString, "TreatmentPlanPage");
                break;
            case NotificationTypeCode.NewLetter:
                (item.Title, item.Body, item.CommandText, item.Route) = (GarvorioResources.Notifications_NewLetterUpdated, GarvorioResources.Notifications_NewLetterBodyText, GarvorioResources.Notifications_NewLetterCommandString, "LettersPage");
                break;
            case NotificationTypeCode.PharmacyBilling:
                (item.Title, item.Body, item.CommandText, item.Route) = (GarvorioResources.Notifications_DirectPharmacyBillingAvailable, GarvorioResources.Notifications_PharmacyBillingNewLetterBodyText, GarvorioResources.Notifications_NewLetterCommandString, "LettersPage");
                break;
            case NotificationTypeCode.PTNudge:
                (item.Title, item.Body, item.CommandText, item.Route) = (GarvorioResources.Notifications_PTNudge_Title, GarvorioResources.Notifications_PTNudge_BodyText, GarvorioResources.Notifications_PTNudge_CommandString, "PhysioTreatmentPlanPage");
                break;
            default:
                // Any other code takes its texts and route from DetailHomeViewModel's action
                // mapping. When that returns null, all four fields are null, and Open then marks
                // the notification read without navigating.
                var action = DetailHomeViewModel.ToActionItem(notification);
                (item.Title, item.Body, item.CommandText, item.Route) = (action?.ActionTitle, action?.ActionDetails, action?.ActionButtonText, action?.ActionPath);
                break;
        }
        return item;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Open(NotificationItem item)
    {
        try
        {
            // The server is updated first. If that fails, the error is reported and the method
            // returns before ReadInd changes or any navigation happens.
            await _notificationService.SetNotificationReadStatus(item.Notification.NotificationId);
            item.Notification.ReadInd = true;
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
            return;
        }
        // The parameter key is the string Notification, which matches the QueryProperty on
        // PhysioTreatmentPlanViewModel; that view model reads the claim number from it.
        if (item.Route != null)
            await SafePushAsync(item.Route, new Dictionary<string, object> { { nameof(Notification), item.Notification } });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Remove(NotificationItem item)
    {
        // With accept and cancel buttons, DisplayAlert returns true only for the positive button.
        var confirmed = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.Notifications_RemoveTitle,
            GarvorioResources.Notifications_RemoveBody,
            GarvorioResources.Notifications_RemoveConfirmationPositive,
            GarvorioResources.Notifications_RemoveConfirmationNegative);
        if (!confirmed)
            return;

        try
        {
            await SetIsSubmitting(true);
            await _notificationService.DeleteNotification(item.Notification.NotificationId);
            // The item leaves the collection only after the server delete succeeds, so a failed
            // delete keeps it visible.
            Notifications.Remove(item);
            OnPropertyChanged(nameof(HasNotifications));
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
}
