/*
 * Carries one MedicalAssessment, with its practitioner and work capability details, plus a result
 * code that GetFormattedResponse writes as one line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.ReturnToWork;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetMedicalAssessmentResponse : BaseResponse
    {
        [DataMember]
        public MedicalAssessment MedicalAssessment { get; set; }

        [DataMember]
        public MedicalAssessmentResponseCodes MedicalAssessmentResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // The assessment's contents are never included in this text.
            return string.Empty + "Medical Assessment Response Code: " + this.MedicalAssessmentResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
