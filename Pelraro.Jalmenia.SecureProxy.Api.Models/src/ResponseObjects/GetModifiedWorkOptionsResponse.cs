using System.Collections.Generic;



namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Get return to work code response.
    /// </summary>
    public class GetModifiedWorkOptionsResponse : BaseResponse
    {
        /// <summary>
        /// Response codes
        /// </summary>
        public enum GetModifiedWorkOptionsResponseCodes
        {
            /// <summary>
            /// Success response.
            /// </summary>
            Ok,
            /// <summary>
            /// Generic request error. Client should reattempt.
            /// </summary>
            Error,

            /// <summary>
            /// Unverified Client is not allowed to use this service
            /// </summary>
            UnverifiedClientId
        }

        /// <summary>
        /// Gets or sets the modified work options
        /// </summary>
        public List<ModifiedWorkOption> ModifiedWorkOptions { get; set; }

        /// <summary>
        /// Gets or the sets the response code.
        /// </summary>
        public GetModifiedWorkOptionsResponseCodes GetModifiedWorkOptionsResponseCode { get; set; }
    }
}
