/*
 * Request pairing a claim number with a right-to-elect PDF as bytes and a RightToElectFormType
 * saying which form it is.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Requests
{
    public class AddRightToElectToClaimRecordsRequest : AddRightToElectToClaimRecords
    {
        [DataMember]
        public string ClaimNumber { get; set; }
        [DataMember]
        public byte[] RightToElectPdf { get; set; }
        [DataMember]
        public RightToElectFormType FormType { get; set; }
    }
}
