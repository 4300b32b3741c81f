/*
 * Declares asynchronous notification operations: counting unviewed notifications, listing them,
 * marking them viewed or read, deleting one by its Guid, and registering a player id, which
 * returns a string.
 */
using System.Diagnostics.CodeAnalysis;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface INotificationService
    {
        Task<int> GetNonViewedNotificationCount();
        Task<List<Notification>> GetNotifications();
        Task SetUserNotificationViewedStatus();
        Task SetNotificationReadStatus(Guid notificationId);
        Task SetUserNotificationsReadStatusByReqAction(UpdateNotificationByActionReqRequest request);
        Task DeleteNotification(Guid notificationId);
        Task<string> RegisterPlayerId(string playerId);
    }
}
