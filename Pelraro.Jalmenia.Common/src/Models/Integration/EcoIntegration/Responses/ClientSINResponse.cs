/*
 * Response contract for the ClientSIN operation; it returns only a Success flag, not the Client
 * that the request carried.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    [System.Runtime.Serialization.DataContract]
    public class ClientSINResponse : ClientSIN
    {
        [System.Runtime.Serialization.DataMember]
        public bool Success { get; set; }
    }
}
