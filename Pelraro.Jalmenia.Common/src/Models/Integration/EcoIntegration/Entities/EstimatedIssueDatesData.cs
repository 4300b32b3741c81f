/*
 * Estimated issue date for one payment, keyed by its transaction reference number.
 * EstimatedIssueDate is nullable, so a payment with no estimate can carry null; status codes and
 * an exception flag are also included.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class EstimatedIssueDatesData
    {        
        public string PaymentTransRefNumber { get; set; }
        public DateTime? EstimatedIssueDate { get; set; }
        public string PaymentStatusCode { get; set; }
        public string DisbursementStatusCode { get; set; }
        public bool IsEcoException { get; set; }
    }
}
