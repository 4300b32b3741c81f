/*
 * Data contract response for a direct deposit lookup. It returns the bank details as
 * MaskedDirectDepositInformation, their location, and two flags that say whether details exist and
 * whether they were processed. Each of the four members is a DataMember, so each is serialized.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Base;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Responses
{
    [DataContract]
    public class GetDirectDepositInformationResponse : GetDirectDepositInformation
    {
        [DataMember]
        public DirectDepositInformation MaskedDirectDepositInformation { get; set; }
        [DataMember]
        public DirectDepositInformationLocation DirectDepositInformationLocation { get; set; }
        [DataMember]
        public bool IsDirectDepositInformationExisting { get; set; }

        [DataMember]
        public bool IsDirectDepositInformationProcessed { get; set; }
    }
}
