using System.Collections.Generic;



namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// The response object for getting codes.
    /// </summary>
    public class GetCodesResponse : BaseResponse
    {
        /// <summary>
        /// Response codes for getting codes.
        /// </summary>
        public enum GetCodesResponseCodes
        {
            /// <summary>
            /// The Ok response.
            /// </summary>
            Ok,

            /// <summary>
            /// The invalid request.
            /// </summary>
            InvalidRequest,

            /// <summary>
            /// Error while processing the request.
            /// </summary>
            Error
        }

        /// <summary>
        ///  Gets or sets codes.
        /// </summary>
        public List<KeyValuePair<string, string>> Codes { get; set; }

        /// <summary>
        /// Gets or sets get codes response code.
        /// </summary>
        public GetCodesResponseCodes GetCodesResponseCode { get; set; }
    }
}
