/*
 * Request submitting a list of PaymentRequest items for one claim number and client id, with no
 * DataContract attributes applied.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    public class RequestPaymentRequest : RequestPayment
    {
        public string ClaimNumber { get; set; }
        public string ClientId { get; set; }
        public List<PaymentRequest> PaymentRequests { get; set; }
    }
}
