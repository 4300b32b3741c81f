/*
 * Request carrying an injury report as an XML string, with a SkipIntegration flag that is false
 * when unset.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Requests
{
    public class IntegrateInjuryReportToEcoRequest : IntegrateInjuryReportToEco
    {
        [DataMember]
        public string InjuryReportXml { get; set; }
        [DataMember]
        public bool SkipIntegration { get; set; }
    }
}
