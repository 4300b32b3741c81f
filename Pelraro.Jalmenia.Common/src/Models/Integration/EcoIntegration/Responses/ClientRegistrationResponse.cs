/*
 * Response for client registration with a Success flag and a free-text Message; like its request
 * it has no DataContract attributes.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    public class ClientRegistrationResponse : ClientRegistration
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
