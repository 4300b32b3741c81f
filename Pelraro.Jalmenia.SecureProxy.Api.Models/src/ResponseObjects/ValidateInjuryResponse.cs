/*
 * Injury validation messages plus a result code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class ValidateInjuryResponse : BaseResponse
    {
        public InjuryValidationMessages InjuryValidationMessages { get; set; }

        public ValidateInjuryResponseCodes ValidateInjuryResponseCode { get; set; }

        public enum ValidateInjuryResponseCodes
        {
            /// <summary>
            /// Success is zero and the default; InvalidRequest is one.
            /// </summary>
            Success,
            InvalidRequest
        }
    }
}
