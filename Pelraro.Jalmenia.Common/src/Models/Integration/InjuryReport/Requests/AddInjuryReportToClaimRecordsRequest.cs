/*
 * Request pairing a claim number with the injury report as PDF bytes; both properties are
 * DataMember fields.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Requests
{
    public class AddInjuryReportToClaimRecordsRequest : AddInjuryReportToClaimRecords
    {
        [DataMember]
        public string ClaimNumber { get; set; }
        [DataMember]
        public byte[] InjuryReportPdf { get; set; }
    }
}
