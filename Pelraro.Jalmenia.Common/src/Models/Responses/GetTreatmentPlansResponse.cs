/*
 * Carries the treatment plans as TreatmentPlan items from the AuthorizedTreatment models with a
 * result code, and GetFormattedResponse logs just the code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.AuthorizedTreatment;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetTreatmentPlansResponse : BaseResponse
    {
        public GetTreatmentPlansResponse() : base() { }

        [DataMember]
        public List<TreatmentPlan> TreatmentPlans { get; set; }

        [DataMember]
        public GetTreatmentPlansResponseCodes GetTreatmentPlansResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // Its label matches the one GetTreatmentPlanCountResponse writes, so log lines from
            // the two read alike.
            return string.Empty + "Get Treatment Plans Response Code: " + this.GetTreatmentPlansResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
