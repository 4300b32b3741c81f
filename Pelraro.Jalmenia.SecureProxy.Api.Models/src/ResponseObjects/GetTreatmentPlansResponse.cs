/*
 * Treatment plan list plus a pre-authorization flag and a nested result code.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class GetTreatmentPlansResponse : BaseResponse
    {
        public List<TreatmentPlan> TreatmentPlans { get; set; }
        public bool IsPreAuthorizedForTreatment { get; set; }
        public GetTreatmentPlansResponseCodes GetTreatmentPlansResponseCode { get; set; }

        public enum GetTreatmentPlansResponseCodes
        {
            /// <summary>
            /// Same names and numbers as the pre-authorized treatment codes, but a distinct type,
            /// so values must be mapped, not assigned across.
            /// </summary>
            Ok,
            InvalidRequest,
            UnverifiedUser,
            Error
        }
    }
}
