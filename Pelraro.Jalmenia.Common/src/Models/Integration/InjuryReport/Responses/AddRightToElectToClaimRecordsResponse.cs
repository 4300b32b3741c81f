/*
 * Response to adding a right-to-elect form: a Success flag, and ErrorCode and ErrorMessage strings
 * that are null until set.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Responses
{
    public class AddRightToElectToClaimRecordsResponse : AddRightToElectToClaimRecords
    {
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public string ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
