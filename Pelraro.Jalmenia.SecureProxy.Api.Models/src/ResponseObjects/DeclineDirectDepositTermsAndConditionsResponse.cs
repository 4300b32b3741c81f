namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response object for decline direct deposit and conditions
    /// </summary>
    public class DeclineDirectDepositTermsAndConditionsResponse : BaseResponse
    {
        /// <summary>
        /// Response codes for declining the direct deposit and conditions
        /// </summary>
        public enum DeclineDirectDepositTermsAndConditionsResponseCodes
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
            /// The service does not have the vendor id.
            /// </summary>
            VendorIdNotFound,

            /// <summary>
            /// Error while processing the request.
            /// </summary>
            Error
        }

        /// <summary>
        /// Get or set the response code.
        /// </summary>
        public DeclineDirectDepositTermsAndConditionsResponseCodes DeclineDirectDepositTermsAndConditionsResponseCode { get; set; }
    }
}
