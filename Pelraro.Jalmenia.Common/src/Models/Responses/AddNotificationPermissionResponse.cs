/*
 * Carries the result of adding a notification permission: the hashed user id and a result code,
 * which GetFormattedResponse turns into one log line.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    public class AddNotificationPermissionResponse : BaseResponse
    {
        [DataMember]
        public string HashedUserId { get; set; }

        [DataMember]
        public AddNotificationPermissionResponseCode AddNotificationPermissionResponseCode { get; set; }

        /// <summary>
        /// Writes a single line ending in Environment.NewLine, and enum ToString prints the member
        /// name, or the number for a value that is not a defined member.
        /// </summary>
        public override string GetFormattedResponse()
        {
            return string.Empty + "Add Notification Permission Response Code: " + this.AddNotificationPermissionResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
