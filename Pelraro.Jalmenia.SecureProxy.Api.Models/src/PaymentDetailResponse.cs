using System;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Response from HCCI (Healthcare Cost Invoice) system after a payment request was submitted.
    /// </summary>
    public class PaymentDetailResponse
    {
        /// <summary>
        /// Identifies the payment request that this response reports on.
        /// </summary>
        public Guid PaymentRequestId { get; set; }

        /// <summary>
        /// Payment type and nature are returned as free text from the payment system.
        /// </summary>
        public string TypeOfPayment { get; set; }

        public string NatureOfPayment { get; set; }

        /// <summary>
        /// Transaction Reference Number.
        /// </summary>
        public string TransReferenceNumber { get; set; }

        /// <summary>
        /// Transaction Sequence Number.
        /// </summary>
        public string TransSequenceNumber { get; set; }

        /// <summary>
        /// PELRARO's representation of the send for payment attachment field aka 'Payment_Status_dat'
        /// </summary>
        public string PaymentStatus { get; set; }

        /// <summary>
        /// Payment submission response
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Returned message from HCCI if there was an error
        /// </summary>
        public string Message { get; set; }
    }
}
