/*
 * Result of one payment request: request id, payment type and nature, transaction reference and
 * sequence numbers, and status. Also carries a success flag with message and two separate
 * exception-source flags.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.Expense
{
    /// <summary>
    /// Response after a Payment Request is submitted to ECO
    /// </summary>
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
        public bool IsJALMENIAException { get; set; }
    }
}
