namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response object for deleting account.
    /// </summary>
    public class DeleteAccountResponse : BaseResponse
    {

        /// <summary>
        /// Response codes for delete account. 
        /// </summary>
        public enum DeleteAccountResponseCodes
        {
            /// <summary>
            /// Success Response.
            /// </summary>
            Ok,

            /// <summary>
            /// Failed Response.
            /// </summary>
            Error
        }

        /// <summary>
        /// Gets or sets delete account service response code.
        /// </summary>
        public DeleteAccountResponseCodes DeleteAccountResponseCode { get; set; }
    }
}
