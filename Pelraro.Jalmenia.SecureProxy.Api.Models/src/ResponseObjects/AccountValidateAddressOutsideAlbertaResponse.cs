namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response object for validating a address outside Alberta.
    /// </summary>
    public class AccountValidateAddressOutsideAlbertaResponse : BaseResponse
    {
        /// <summary>
        /// Response codes for validate address outside alberta.
        /// </summary>
        public enum ValidateAddressOutsideAlbertaResponseCodes
        {
            /// <summary>
            /// Success response.
            /// </summary>
            Success,

            /// <summary>
            /// User not found response.
            /// </summary>
            UserNotFound,
            /// <summary>
            /// Unknown error response.
            /// </summary>
            UnkonwnError
        }

        /// <summary>
        /// Gets or sets response code for validate address outside alberta.
        /// </summary>
        public ValidateAddressOutsideAlbertaResponseCodes ValidateAddressOutsideAlbertaResponseCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the address is outside alberta.
        /// </summary>
        public bool IsAddressOutsideAlberta { get; set; }
    }
}
