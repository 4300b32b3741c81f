/*
 * Request contract carrying a single Phone entity under the ClientPhone base shared with
 * ClientPhoneResponse; only the DataMember property is serialized.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    [System.Runtime.Serialization.DataContract]
    public class ClientPhoneRequest : ClientPhone
    {

        [System.Runtime.Serialization.DataMember]
        public Phone Phone{ get; set; }
    }
}
