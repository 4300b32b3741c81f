/*
 * Carries the number of active treatment plans and a result code of the same type
 * GetTreatmentPlansResponse uses.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetTreatmentPlanCountResponse : BaseResponse
    {
        public GetTreatmentPlanCountResponse() : base() { }

        /// <summary>
        /// Nullable with no default, so null means no count was set, which is different from zero.
        /// </summary>
        [DataMember]
        public int? ActiveTreatmentPlanCount { get; set; }

        [DataMember]
        public GetTreatmentPlansResponseCodes GetTreatmentPlansResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // Writes the same label as GetTreatmentPlansResponse.
            return string.Empty + "Get Treatment Plans Response Code: " + this.GetTreatmentPlansResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
