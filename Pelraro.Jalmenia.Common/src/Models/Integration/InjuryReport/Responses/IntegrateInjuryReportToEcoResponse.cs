/*
 * Response returning a Success flag, report XML and a claim number, with ErrorSource and
 * ErrorDescription strings for describing errors.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Responses
{
    public class IntegrateInjuryReportToEcoResponse : IntegrateInjuryReportToEco
    {
        [DataMember]
        public bool Success { get; set; }
        [DataMember]
        public string ReportXml { get; set; }

        /// <summary>
        /// The claim number comes back here, while the request carries only the XML and a flag.
        /// </summary>
        [DataMember]
        public string ClaimNumber { get; set; }

        [DataMember]
        public string ErrorSource { get; set; }

        [DataMember]
        public string ErrorDescription { get; set; }
    }
}
