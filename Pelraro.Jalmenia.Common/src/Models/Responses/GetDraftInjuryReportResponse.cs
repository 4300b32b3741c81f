/*
 * Carries a saved draft injury report, if any, and a result code, and GetFormattedResponse logs
 * only the code.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.InjuryReport;
namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetDraftInjuryReportResponse : BaseResponse
    {
        public GetDraftInjuryReportResponse() : base() { }

        /// <summary>
        /// Qualified as InjuryReport.InjuryReport because the bare name resolves to the
        /// Models.InjuryReport namespace.
        /// </summary>
        [DataMember]
        public InjuryReport.InjuryReport InjuryReport { get; set; } = null;

        [DataMember]
        public GetDraftInjuryReportResponseCodes GetDraftInjuryReportReportResponseCodes { get; set; }
        
        public override string GetFormattedResponse()
        {
            // Its label text is the same as the one ClaimResponse writes.
            return string.Empty + "Claim Response Code: " + this.GetDraftInjuryReportReportResponseCodes.ToString() + System.Environment.NewLine;
        }
    }
}
