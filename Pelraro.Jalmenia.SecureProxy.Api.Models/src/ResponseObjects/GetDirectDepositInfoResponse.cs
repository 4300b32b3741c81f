using Pelraro.Jalmenia.SecureProxy.Api.Models;



namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// The response object for get direct deposit information.
    /// </summary>
    public class GetDirectDepositInfoResponse : BaseResponse
    {
       

        /// <summary>
        /// Indicates whether direct deposit information exists.
        /// </summary>
        public bool IsDirectDepositExisting { get; set; }

        /// <summary>
        /// The direct deposit information.
        /// </summary>
        public DirectDepositInformation DirectDepositInformation { get; set; }

        /// <summary>
        /// Response codes for get direct deposit info response.
        /// </summary>
        public enum GetDirectDepositInfoResponseCodes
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
        /// Gets or sets get direct deposit info response code
        /// </summary>
        public GetDirectDepositInfoResponseCodes GetDirectDepositInfoResponseCode { get; set; }
    }
}
