/*
 * Reports whether treatment is pre-authorized, with the PreAuthorizedTreatment details and a
 * result code, and GetFormattedResponse logs only the code.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.AuthorizedTreatment;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetPreAuthorizedTreatmentResponse : BaseResponse
    {
        public GetPreAuthorizedTreatmentResponse() : base() { }

        /// <summary>
        /// Independent of PreAuthorizedTreatment: nothing here keeps the flag and the details
        /// object consistent, so readers should check both.
        /// </summary>
        [DataMember]
        public bool IsPreAuthorizedForTreatment { get; set; }

        [DataMember]
        public PreAuthorizedTreatment PreAuthorizedTreatment { get; set; }

        [DataMember]
        public GetPreAuthorizedTreatmentResponseCodes GetPreAuthorizedTreatmentResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Get Pre Authorized Treatment Response Code: " + this.GetPreAuthorizedTreatmentResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
