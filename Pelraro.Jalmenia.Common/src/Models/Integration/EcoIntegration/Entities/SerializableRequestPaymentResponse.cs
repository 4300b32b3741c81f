/*
 * Payment response: the base status and error plus a list of PaymentDetailResponse outcomes.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class SerializableRequestPaymentResponse : BaseEcoApiResponse
    {
        public List<PaymentDetailResponse> PaymentDetailResponses { get; set; }
    }
}
