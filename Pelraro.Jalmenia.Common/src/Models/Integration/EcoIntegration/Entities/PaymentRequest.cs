/*
 * One payment to request: a Guid id, the type, nature and description, the start, end and release
 * dates, and a list of PaymentDetails lines. The list has no initializer, so it is null until set.
 */
using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class PaymentRequest
    {
        public Guid PaymentRequestId { get; set; }
        public string TypeOfPayment { get; set; }
        public string NatureOfPayment { get; set; }       
        public string PaymentDescription { get; set; }
        public DateTime PaymentStartDate { get; set; }
        public DateTime PaymentEndDate { get; set; }
        public DateTime PaymentReleaseDate { get; set; }
        public List<PaymentDetails> PaymentDetails { get; set; }
    }
}
