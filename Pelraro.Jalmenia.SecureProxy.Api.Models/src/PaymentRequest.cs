using System;

using System.Collections.Generic;





namespace Pelraro.Jalmenia.SecureProxy.Api.Models

{
    /// <summary>
    /// One expense claim with its invoice date and the line items that make it up.
    /// </summary>
    public class PaymentRequest

    {
        /// <summary>
        /// Type of expense
        /// </summary>

        public ExpenseTypes ExpenseType { get; set; }

        /// <summary>

        /// Desc of payment detail specifically for travel. Compulsory for travel type expenses.

        /// </summary>

        public string PaymentDescription { get; set; }

        /// <summary>
        /// Date the invoice was issued
        /// </summary>

        public DateTime PaymentDate { get; set; }

        /// <summary>

        /// Collection of payment details - when user clicks on add expense - this collection is going to build

        /// </summary>

        public List<PaymentDetails> PaymentDetails { get; set; }
    }

}
