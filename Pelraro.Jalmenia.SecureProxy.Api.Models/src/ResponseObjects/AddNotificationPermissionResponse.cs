namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response object for AddNotificationPermission.
    /// </summary>
    public class AddNotificationPermissionResponse : BaseResponse
    {
        /// <summary>
        /// Hashed UserId
        /// </summary>
        public string HashedUserId { get; set; }

        /// <summary>
        /// Response codes for AddNotificationPermission.
        /// </summary>
        public enum AddNotificationPermissionResponseCodes
        {
            /// <summary>
            /// Success response.
            /// </summary>
            Ok,

            /// <summary>
            /// Invalid request.
            /// </summary>
            InvalidRequest,

            /// <summary>
            /// failed
            /// </summary>
            Error
        }

        /// <summary>
        /// Gets or sets response code for AddNotificationPermission.
        /// </summary>
        public AddNotificationPermissionResponseCodes AddNotificationPermissionResponseCode { get; set; }
    }
}
