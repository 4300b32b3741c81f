/*
 * Request body to register a client, giving the client id and an application code.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class SerializableRequestClientRegistrationRequest
    {
        /// <summary>
        /// Client ID
        /// </summary>
        public string ClientId { get; set; }

        public string ApplicationCode { get; set; }
    }
}
