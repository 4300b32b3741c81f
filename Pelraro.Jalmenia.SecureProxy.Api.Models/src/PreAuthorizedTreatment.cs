using System;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Get pre-authorized treatment benefits.
    /// </summary>
    public class PreAuthorizedTreatment
    {
        /// <summary>
        /// Accident Claim number for mapping to a claim of a worker.
        /// </summary>
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Pre Auth Expiration Date
        /// </summary>
        public DateTime? PreAuthExpiration { get; set; }
    }
}
