/*
 * Data contract request that asks for direct deposit details by VendorId, which is the only member
 * marked DataMember and so the only one serialized.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Base;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Requests
{
    [DataContract]
    public class GetDirectDepositInformationRequest : GetDirectDepositInformation
    {
        [DataMember]
        public string VendorId { get; set; }
    }
}
