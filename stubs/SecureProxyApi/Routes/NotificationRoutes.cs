// Stand-in for the secure proxy API (not part of the app): the Notification routes (the
// notification responses), reading and changing the signed-in user's stored notifications.
using System.Security.Cryptography;
using System.Text;
using NotificationRequest = Pelraro.Jalmenia.Common.Models.Requests.NotificationRequest;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.NotificationResponse;

namespace SecureProxyApi.Routes;

public static class NotificationRoutes
{
    public static void MapNotificationRoutes(this IEndpointRouteBuilder app)
    {
        var notifications = app.MapGroup("api/Notification").RequireSignedInUser();

        notifications.MapPost("GetNonViewedNotificationCount", (HttpContext http, DataStore store) =>
        {
            lock (store.Sync)
            {
                return Json.Ok(new GetNonViewedNotificationCountResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    NotificationResponseCode = NotificationResponseCodes.Success,
                    NonViewedCount = http.SignedInUser().Notifications.Count(n => !n.ViewedInd),
                });
            }
        });

        notifications.MapPost("GetNotifications", (HttpContext http, DataStore store) =>
        {
            lock (store.Sync)
            {
                return Json.Ok(new GetNotificationsResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    NotificationResponseCode = NotificationResponseCodes.Success,
                    Notifications = http.SignedInUser().Notifications.ToList(),
                });
            }
        });

        notifications.MapPost("SetUserNotificationViewedStatus", (HttpContext http, DataStore store) =>
            Change(http, store, user => user.Notifications.ForEach(n => n.ViewedInd = true)));

        notifications.MapPost("SetNotificationReadStatus", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<NotificationRequest>(http.Request);
            return Change(http, store, user => Find(user, request.NotificationId)?.Let(n => n.ReadInd = n.ViewedInd = true));
        });

        notifications.MapPost("SetUserNotificationsReadStatusByReqAction", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<UpdateNotificationByActionReqRequest>(http.Request);
            return Change(http, store, user => user.Notifications
                .Where(n => n.ActionCode == request.ActionCode && n.NotificationTypeCode == request.NotificationType)
                .ToList().ForEach(n => n.ReadInd = n.ViewedInd = true));
        });

        notifications.MapPost("DeleteNotification", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<NotificationRequest>(http.Request);
            return Change(http, store, user => Find(user, request.NotificationId)?.Let(n => user.Notifications.Remove(n)));
        });

        // Records the device's push id for the user and answers the user's hashed id, which the
        // push service would be told.
        notifications.MapPost("AddNotificationPermission", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<AddNotificationPermissionRequest>(http.Request);
            var user = http.SignedInUser();
            if (string.IsNullOrWhiteSpace(request.PlayerId))
            {
                return Json.Ok(new AddNotificationPermissionResponse
                {
                    ResponseCode = BaseResponseCode.Error,
                    AddNotificationPermissionResponseCode = AddNotificationPermissionResponse.AddNotificationPermissionResponseCodes.InvalidRequest,
                });
            }
            lock (store.Sync)
            {
                user.PushPlayerIds.Add(request.PlayerId);
            }
            return Json.Ok(new AddNotificationPermissionResponse
            {
                ResponseCode = BaseResponseCode.Ok,
                AddNotificationPermissionResponseCode = AddNotificationPermissionResponse.AddNotificationPermissionResponseCodes.Ok,
                HashedUserId = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(user.UserId.ToString()))),
            });
        });
    }

    private static Notification Find(UserRecord user, string notificationId) =>
        user.Notifications.FirstOrDefault(n => n.NotificationId.ToString() == notificationId);

    private static T Let<T>(this T value, Action<T> action)
    {
        action(value);
        return value;
    }

    private static IResult Change(HttpContext http, DataStore store, Action<UserRecord> change)
    {
        lock (store.Sync)
        {
            change(http.SignedInUser());
        }
        return Json.Ok(new NotificationResponse { ResponseCode = BaseResponseCode.Ok, NotificationResponseCode = NotificationResponseCodes.Success });
    }
}
