/*
 * Notification list response reusing NotificationResponse's result enum, named through its outer
 * class instead of a static import.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class GetNotificationsResponse : BaseResponse
    {
        public List<Notification> Notifications { get; set; }

        public NotificationResponse.NotificationResponseCodes NotificationResponseCode { get; set; }

    }
}
