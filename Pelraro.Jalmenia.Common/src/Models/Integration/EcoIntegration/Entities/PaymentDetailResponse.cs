/*
 * Outcome of one payment request. It carries the same PaymentRequestId Guid field as
 * PaymentRequest, along with the transaction reference and sequence numbers, the payment status, a
 * success flag, a message and an exception flag.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class PaymentDetailResponse
    {
        public Guid PaymentRequestId { get; set; }
        public string TypeOfPayment { get; set; }
        public string NatureOfPayment { get; set; }
        public string TransReferenceNumber { get; set; }
        public string TransSequenceNumber { get; set; }
        public string PaymentStatus { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }
        public bool IsEcoException { get; set; }
    }
}
