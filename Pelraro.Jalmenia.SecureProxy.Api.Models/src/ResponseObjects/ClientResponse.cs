namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response for obtaining clientid
    /// </summary>
    public class ClientResponse : BaseResponse
    {
        /// <summary>
        /// Client response codes
        /// </summary>
        public enum ClientResponseCodes
        {
            /// <summary>
            /// Response returned as okay to caller
            /// </summary>
            Ok,

            /// <summary>
            /// Invalid request
            /// </summary>
            InvalidRequest,

            /// <summary>
            /// Transaction request queued
            /// </summary>
            RequestQueued,

            /// <summary>
            /// Failed to lookup client id.
            /// </summary>
            Error
        }

        /// <summary>
        /// Gets or sets response code of client id lookup request.
        /// </summary>
        public ClientResponseCodes ClientResponseCode { get; set; }
    }
}
