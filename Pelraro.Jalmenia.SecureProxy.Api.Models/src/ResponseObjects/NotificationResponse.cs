/*
 * Notification result code whose enum also serves the notification list and count responses.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class NotificationResponse : BaseResponse
    {
        public NotificationResponseCodes NotificationResponseCode { get; set; }

        public enum NotificationResponseCodes
        {
            /// <summary>
            /// Default is zero, so an unset code is neither Success nor Error.
            /// </summary>
            Default,
            Success,
            InvalidRequest,
            Error
        }
    }
}
