/*
 * Stored notification with Guid ids, the same codes and key dictionary as
 * CreateNotificationRequest, viewed and read flags, and audit timestamps and ids.
 */
using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Notification
{
    public class Notification
    {
        public Guid NotificationId { get; set; }
        public Guid UserId { get; set; }
        public ActionCode ActionCode { get; set; }
        public NotificationTypeCode NotificationTypeCode { get; set; }
        public Dictionary<string, string> SourceReferenceKeyData { get; set; }
        public SourceSystemCode SourceSystemCode { get; set; }
        public bool ViewedInd { get; set; }
        public bool ReadInd { get; set; }
        /// <summary>
        /// Nullable timestamps stay null until set, unlike the non-nullable DateTime fields
        /// elsewhere in these models.
        /// </summary>
        public DateTime? CreateTimestamp { get; set; }
        public string CreateId { get; set; }
        public DateTime? LastUpdateTimestamp { get; set; }
        public string LastUpdateId { get; set; }
    }
}
