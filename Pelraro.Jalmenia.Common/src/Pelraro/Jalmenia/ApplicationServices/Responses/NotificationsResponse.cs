/*
 * Response contract that adds a notifications result code to BaseResponse and renders that code as
 * a single line of text.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;

namespace Pelraro.Jalmenia.ApplicationServices.Responses
{
    [Serializable, DataContract]
    public class NotificationsResponse : BaseResponse
    {
        /// <summary>
        /// The data contract serializer carries only members marked DataMember, such as this code.
        /// </summary>
        [DataMember]
        public NotificationsResponseCodes NotificationsResponseCode { get; set; }

        /// <summary>
        /// Dumps only the notifications code, one line ending in Environment.NewLine.
        /// </summary>
        public override string GetFormattedResponse()
        {
            return string.Empty +
                   "Get Notifications Response Code: " + NotificationsResponseCode + Environment.NewLine;
        }


    }
}
