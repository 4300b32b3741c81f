using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    /// <summary>
    /// Request to add injury description text to a claim.
    /// </summary>
    public class SerializableRequestAppendInjuryDescriptionRequest
    {
        /// <summary>
        /// Claim ID
        /// </summary>
        public string ClaimId { get; set; }

        /// <summary>
        /// Injury Description for Eco System
        /// </summary>
        public string InjuryDescription { get; set; }
    }
}
