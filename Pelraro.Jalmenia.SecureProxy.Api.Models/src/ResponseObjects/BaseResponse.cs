namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// BaseResponse, Contains a global response codes.
    /// </summary>
    public class BaseResponse
    {
        /// <summary>
        /// Global response codes. They are used to describe overall web method call response status.
        /// </summary>
        public enum BaseResponseCode
        {
            /// <summary>
            /// Success
            /// </summary>
            Ok,

            /// <summary>
            /// Failed.
            /// </summary>
            Error,

            /// <summary>
            /// Not allowed.
            /// </summary>
            NotAllowed,

            /// <summary>
            /// Operation is in progress but outcome is unknown.
            /// </summary>
            InProgress
        }

        /// <summary>
        /// Gets or sets global response code indicating overall operation status.
        /// </summary>
        public BaseResponseCode ResponseCode { get; set; }
    }
}
