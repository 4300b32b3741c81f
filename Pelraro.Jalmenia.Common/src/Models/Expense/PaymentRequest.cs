/*
 * Groups PaymentDetails lines under one request id, with expense type, payment type and nature,
 * description, date and a CanRequestPayment flag. The list is null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Expense
{
    public class PaymentRequest
    {
        public Guid PaymentRequestId { get; set; }

        public string ExpenseType { get; set; }
        public string TypeOfPayment { get; set; }
        public string NatureOfPayment { get; set; }
        public string PaymentDescription { get; set; }
        public DateTime PaymentDate { get; set; }
        public bool CanRequestPayment { get; set; }
        public List<PaymentDetails> PaymentDetails { get; set; }
    }
}
