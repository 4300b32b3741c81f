/*
 * Request contract naming a claim and the injury text for it, derived from the
 * AppendInjuryDescription base that it shares with its response.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    [System.Runtime.Serialization.DataContract]
    public class AppendInjuryDescriptionRequest : AppendInjuryDescription
    {
        /// <summary>
        /// Under DataContract serialization only members marked DataMember are written.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ClaimId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string InjuryDescription { get; set; }
    }
}
