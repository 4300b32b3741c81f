namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    #region GetDraftInjuryReportResponse

    /// <summary>
    /// Response object for draft report request.
    /// </summary>
    public class GetDraftInjuryReportResponse : BaseResponse
    {
        /// <summary>
        /// Response codes for draft report.
        /// </summary>
        public enum GetDraftInjuryReportResponseCodes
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
            /// Draft not found.
            /// </summary>
            DraftNotFound,

            /// <summary>
            /// Failed to get draft report.
            /// </summary>
            Error
        }

        /// <summary>
        /// Gets or sets report.
        /// </summary>
        public Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReport InjuryReport { get; set; }

        /// <summary>
        /// Gets or sets draft injury report response code.
        /// </summary>
        public GetDraftInjuryReportResponseCodes GetDraftInjuryReportResponseCode { get; set; }
    }

    #endregion
}
