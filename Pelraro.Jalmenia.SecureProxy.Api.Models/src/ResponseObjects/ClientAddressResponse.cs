namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response to verify address
    /// </summary>
    public class ClientAddressResponse : BaseResponse
    {
        /// <summary>
        /// Response codes for address correctiona nd validation
        /// </summary>
        public enum ClientAddressResponseCodes
        {
            /// <summary>
            /// Ok return.
            /// </summary>
            Ok,

            /// <summary>
            /// Invalid request.
            /// </summary>
            InvalidRequest,

            /// <summary>
            /// Address correction.
            /// </summary>
            AddressCorrection,

            /// <summary>
            /// No address found.
            /// </summary>
            NoAddressFound,

            /// <summary>
            /// Request queued.
            /// </summary>
            RequestQueued,

            /// <summary>
            /// Failed to handle request.
            /// </summary>
            Error
        }

        /// <summary>
        /// Address to validate
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Response code
        /// </summary>
        public ClientAddressResponseCodes ClientAddressResponseCode { get; set; }
    }
}
