/*
 * Response contract for a phone operation that reports only a Success flag and sends no Phone
 * back.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    [System.Runtime.Serialization.DataContract]
    public class ClientPhoneResponse : ClientPhone
    {
        [System.Runtime.Serialization.DataMember]
        public bool Success { get; set; }
    }
}
