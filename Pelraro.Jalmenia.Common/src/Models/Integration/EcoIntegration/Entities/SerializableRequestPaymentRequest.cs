using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    /// <summary>
    /// Submits one or more payments for a claim and client in a single call.
    /// </summary>
    public class SerializableRequestPaymentRequest
    {       
        /// <summary>
        /// Claim ID
        /// </summary>
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Client ID
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// List of Payment Request objects
        /// </summary>
        public List<PaymentRequest> PaymentRequests { get; set; }
    }
}
