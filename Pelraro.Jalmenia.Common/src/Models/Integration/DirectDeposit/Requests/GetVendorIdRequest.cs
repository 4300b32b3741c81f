/*
 * Data contract request that looks up a vendor by ClientId, its single serialized member.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Requests
{
    [DataContract]
    public class GetVendorIdRequest : GetVendorId
    {
        [DataMember]
        public string ClientId { get; set; }
    }    
}
