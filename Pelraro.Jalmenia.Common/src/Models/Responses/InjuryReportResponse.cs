/*
 * Reports an injury report operation through one result code, which GetFormattedResponse writes as
 * a labelled line ending in Environment.NewLine.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class InjuryReportResponse : BaseResponse
    {
        public InjuryReportResponse() : base() { }
        
        /// <summary>
        /// An unset code holds the enum's zero value.
        /// </summary>
        [DataMember]
        public InjuryReportResponseCodes InjuryReportResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Injury Report Response Code: " + this.InjuryReportResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
