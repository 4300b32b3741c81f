using Pelraro.Jalmenia.SecureProxy.Api.Models;



namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response for whether the user may defer a prompt. Success and the response code are set on
    /// their own, so callers should check both.
    /// </summary>
    public class CanUserRemindMeLaterResponse : BaseResponse
    {
        /// <summary>
        /// User can be remind later
        /// </summary>
        public bool CanUserRemindMeLater { get; set; }

        /// <summary>
        /// Indicates if the request was successful or not
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// An unverified client id is reported apart from a general error so the app can treat it
        /// differently.
        /// </summary>
        public enum CanUserRemindMeLaterResponseCodes
        {
            /// <summary>
            /// Success response.
            /// </summary>
            Ok,

            /// <summary>
            /// Failed to Authorise User.
            /// </summary>
            Error,

            /// <summary>
            /// Unverified Client Id Error.
            /// </summary>
            UnverifiedClientId
        }

        /// <summary>
        /// Gets or sets response code.
        /// </summary>
        public CanUserRemindMeLaterResponseCodes CanUserRemindMeLaterResponseCode { get; set; }
    }
}
