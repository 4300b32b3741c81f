/*
 * Request to create a notification: a user reference, action, notification type and source system
 * codes from the Models.Notification namespace, and free-form key data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Notification;

namespace Pelraro.Jalmenia.Common.Models.Integration.Notification
{
    [Serializable]
    [DataContract]
    public class CreateNotificationRequest
    {
        [DataMember]
        public string JALMENIAUserReference { get; set; }

        [DataMember]
        public ActionCode ActionCode { get; set; }

        [DataMember]
        public NotificationTypeCode NotificationTypeCode { get; set; }

        /// <summary>
        /// Keys and values are arbitrary strings, and the dictionary is null until assigned.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> SourceReferenceKeyData { get; set; }

        [DataMember]
        public SourceSystemCode SourceSystemCode { get; set; }
    }
}
