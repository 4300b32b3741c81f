/*
 * Carries how many notifications are not yet viewed, plus a result code of the same type
 * GetNotificationsResponse uses.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetNonViewedNotificationCountResponse : BaseResponse
    {
        public GetNonViewedNotificationCountResponse() : base() { }

        /// <summary>
        /// Null means no count was supplied, which is different from a real count of zero.
        /// </summary>
        [DataMember]
        public int? NonViewedCount { get; set; } = null;

        [DataMember]
        public NotificationsResponseCodes GetNotificationsResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // Only the code is written, and the count never appears in this text.
            return string.Empty + "Get Notifications Count Response Code: " + this.GetNotificationsResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
