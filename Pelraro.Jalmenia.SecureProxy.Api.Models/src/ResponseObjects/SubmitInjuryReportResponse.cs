/*
 * Injury report submission result whose only codes are Ok, zero and the default, or Error.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class SubmitInjuryReportResponse : BaseResponse
    {
     
        public SubmitInjuryReportResponseCodes SubmitInjuryReportResponseCode { get; set; }

        public enum SubmitInjuryReportResponseCodes
        {
            Ok,
            Error
        }
    }
}
