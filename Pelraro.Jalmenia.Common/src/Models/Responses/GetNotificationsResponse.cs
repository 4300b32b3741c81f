/*
 * Carries a list of notifications with a result code, and GetFormattedResponse writes the code as
 * one labelled line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Notification;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetNotificationsResponse : BaseResponse
    {
        public GetNotificationsResponse() : base() { }

        /// <summary>
        /// Qualified as Notification.Notification because the bare name resolves to the
        /// Models.Notification namespace; it stays null unless the producer assigns a list.
        /// </summary>
        [DataMember]
        public List<Notification.Notification> Notifications { get; set; } = null;

        [DataMember]
        public NotificationsResponseCodes GetNotificationsResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Get Notifications Response Code: " + this.GetNotificationsResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
