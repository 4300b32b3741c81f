/*
 * Push notification request naming the user and the claim, plus the title and body text to show.
 */
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Notification
{
    public class CreatePushNotificationRequest
    {
        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string ClaimNumber { get; set; }

        [DataMember]
        public string NotificationTitle { get; set; }

        [DataMember]
        public string NotificationContents { get; set; }
    }
}
