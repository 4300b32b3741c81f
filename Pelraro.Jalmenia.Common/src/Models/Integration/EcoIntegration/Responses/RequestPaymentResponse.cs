/*
 * Response to a payment request holding a list of PaymentDetailResponse plus an overall Success
 * flag and Message.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    public class RequestPaymentResponse : RequestPayment
    {
        /// <summary>
        /// Starts with an empty list so results can be added without a null check.
        /// </summary>
        public RequestPaymentResponse()
        {
            PaymentDetailResponses = new List<PaymentDetailResponse>();
        }
        public List<PaymentDetailResponse> PaymentDetailResponses { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
