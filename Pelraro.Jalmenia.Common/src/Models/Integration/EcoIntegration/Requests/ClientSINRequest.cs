/*
 * Request contract that wraps one whole Client entity under the ClientSIN base, which it shares
 * with ClientSINResponse.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    [System.Runtime.Serialization.DataContract]
    public class ClientSINRequest : ClientSIN
    {
        [System.Runtime.Serialization.DataMember]
        public Client Client { get; set; }
    }
}
