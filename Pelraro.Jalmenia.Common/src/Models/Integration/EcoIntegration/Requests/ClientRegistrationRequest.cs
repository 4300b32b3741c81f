/*
 * Request for registering a client, holding a client id and an application code; unlike most
 * request types here it has no DataContract attributes.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    public class ClientRegistrationRequest : ClientRegistration
    {
        public string ClientId { get; set; }
        public string ApplicationCode { get; set; }
    }
}
