using System;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Service request for updating a notification
    /// </summary>
    public class UpdateNotificationByActionReqRequest
    {
        /// <summary>
        /// Action taken to generate the notification
        /// </summary>
        public ActionCode ActionCode { get; set; }

        /// <summary>
        /// Type of the notification
        /// </summary>
        public NotificationTypeCode NotificationType { get; set; }
    }
}
