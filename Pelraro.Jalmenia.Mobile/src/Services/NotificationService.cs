/*
 * Wraps the secure proxy API's notification endpoints, each called through the base class's
 * PostAsync. The reads turn missing values into 0 or an empty list, and RegisterPlayerId hands
 * back the hashed user id from its response. The set and delete calls return the POST's task
 * without reading the response. The alias makes NotificationRequest mean the Common request model.
 */
using NotificationRequest = Pelraro.Jalmenia.Common.Models.Requests.NotificationRequest;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed-in user's notifications and their viewed and read state.
    /// </summary>
    public class NotificationService : ApiService, INotificationService
    {
        public NotificationService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<int> GetNonViewedNotificationCount()
        {
            var response = await PostAsync<GetNonViewedNotificationCountResponse>("api/Notification/GetNonViewedNotificationCount");
            // A null count is read as 0.
            return response.NonViewedCount ?? 0;
        }

        public async Task<List<Notification>> GetNotifications()
        {
            var response = await PostAsync<GetNotificationsResponse>("api/Notification/GetNotifications");
            // A missing list becomes an empty one.
            return response.Notifications ?? new List<Notification>();
        }

        public Task SetUserNotificationViewedStatus()
        {
            // No body is sent, so the call covers the user as a whole rather than one
            // notification.
            return PostAsync<NotificationResponse>("api/Notification/SetUserNotificationViewedStatus");
        }

        public Task SetNotificationReadStatus(Guid notificationId)
        {
            // The Guid is sent as its string form, which by default is the hyphenated "D" format.
            return PostAsync<NotificationResponse>("api/Notification/SetNotificationReadStatus", new NotificationRequest { NotificationId = notificationId.ToString() });
        }

        public Task SetUserNotificationsReadStatusByReqAction(UpdateNotificationByActionReqRequest request)
        {
            return PostAsync<NotificationResponse>("api/Notification/SetUserNotificationsReadStatusByReqAction", request);
        }

        public Task DeleteNotification(Guid notificationId)
        {
            return PostAsync<NotificationResponse>("api/Notification/DeleteNotification", new NotificationRequest { NotificationId = notificationId.ToString() });
        }

        public async Task<string> RegisterPlayerId(string playerId)
        {
            var response = await PostAsync<AddNotificationPermissionResponse>("api/Notification/AddNotificationPermission", new AddNotificationPermissionRequest { PlayerId = playerId });
            // Only the hashed user id is kept from the response to the player id registration.
            return response.HashedUserId;
        }
    }
}
