namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response object for getting active treatment plan count.
    /// </summary>
    public class GetActiveTreatmentPlanCountResponse : BaseResponse
    {
        /// <summary>
        /// Response codes for treatment assessment response.
        /// </summary>
        public enum GetActiveTreatmentPlanCountResponseCodes
        {
            /// <summary>
            /// Success response.
            /// </summary>
            Ok,

            /// <summary>
            /// Invalid request.
            /// </summary>
            InvalidRequest,

            /// <summary>
            /// Unverified Client is not authorized to avail this service
            /// </summary>
            UnverifiedUser,
            /// <summary>
            /// Failed to get treatment assessment report.
            /// </summary>
            Error
        }

        /// <summary>
        /// Gets or sets Active Treatment Plan count.
        /// </summary>
        public int? ActiveCount { get; set; }

        /// <summary>
        /// Gets or sets get treatment assessment report response code.
        /// </summary>
        public GetActiveTreatmentPlanCountResponseCodes GetActiveTreatmentPlanCountResponseCode { get; set; }
    }
}
