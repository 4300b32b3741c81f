namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Represents Claim Submit Receipt Response.
    /// </summary>
   public class ClaimSubmitReceiptResponse : BaseResponse
    {
        /// <summary>
        /// Represents Claim Submit Receipt response codes.
        /// </summary>
        public enum ClaimSubmitReceiptResponseCode
        {
            /// <summary>
            /// No Error.
            /// </summary>
            NoError,

            /// <summary>
            /// Unkonwn Error.
            /// </summary>
            UnkonwnError,

            /// <summary>
            /// Virus Scan Exception.
            /// </summary>
            VirusScanException
        }

        /// <summary>
        /// Gets or sets submit receipt response codes.
        /// </summary>
        public ClaimSubmitReceiptResponseCode SubmitReceiptResponseCode { get; set; }
    }
}
