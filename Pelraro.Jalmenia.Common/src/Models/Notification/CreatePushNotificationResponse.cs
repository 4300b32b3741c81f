/*
 * Push notification response carrying only a Success flag.
 */
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Notification
{
    public class CreatePushNotificationResponse
    {
        [DataMember]
        public bool Success { get; set; }
    }
}
