/*
 * Request contract pairing a client status code with one Address entity, sharing the ClientAddress
 * base with ClientAddressResponse.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    [System.Runtime.Serialization.DataContract]
    public class ClientAddressRequest : ClientAddress
    {
        [System.Runtime.Serialization.DataMember]
        public Code ClientStatus { get; set; }

        /// <summary>
        /// The whole Address, with its nested validation data, is serialized as this one member.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Address Address { get; set; }
    }
}
