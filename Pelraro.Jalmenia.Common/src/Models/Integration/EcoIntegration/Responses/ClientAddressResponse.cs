/*
 * Response contract for a client address operation, returning a Success flag and the resulting
 * Address, whose CanadianAddressValidation and CanadaPostFormattedAddress members can carry check
 * results.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    [System.Runtime.Serialization.DataContract]
    public class ClientAddressResponse : ClientAddress
    {
        [System.Runtime.Serialization.DataMember]
        public bool Success { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Address Address { get; set; }
    }
}
