/*
 * Pre-authorized treatment details, a separate authorization flag and a nested result code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class GetPreAuthorizedTreatmentResponse : BaseResponse
    {
        public PreAuthorizedTreatment PreAuthorizedTreatment { get; set; }
        public bool IsPreAuthorizedForTreatment { get; set; }

        public GetPreAuthorizedTreatmentResponseCodes GetPreAuthorizedTreatmentResponseCode { get; set; }

        public enum GetPreAuthorizedTreatmentResponseCodes
        {
            /// <summary>
            /// Ok is zero, so a freshly built response reports Ok until a caller sets another code.
            /// </summary>
            Ok,
            InvalidRequest,
            UnverifiedUser,
            Error
        }

    }
}
