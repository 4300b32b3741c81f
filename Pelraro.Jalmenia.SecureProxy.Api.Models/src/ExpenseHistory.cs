using System;







namespace Pelraro.Jalmenia.SecureProxy.Api.Models

{
    /// <summary>
    /// One submitted expense as shown in the worker's expense history.
    /// </summary>
    public class ExpenseHistory
    {
        /// <summary>
        /// Represents ExpenseId
        /// </summary>
        public Guid ExpenseId { get; set; }

        /// <summary>
        /// Represents Expense Type i.e. 'Non Travel' or 'Travel' or 'Physiotherapy' etc.
        /// </summary>
        public string ExpenseType { get; set; }

        /// <summary>
        /// Represents FormTypeId
        /// </summary>
        public string FormTypeId { get; set; }

        /// <summary>
        /// Represent expense date
        /// </summary>
        public DateTime ExpenseDate { get; set; }

        /// <summary>
        /// Represent UserId
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Represent ClientId
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// Represent ClaimNumber
        /// </summary>
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Represent ExpenseAmt
        /// </summary>
        public string ExpenseAmount { get; set; }

        /// <summary>
        /// Represent the date the expense was submitted
        /// </summary>
        public DateTime SubmittedOn { get; set; }

        /// <summary>
        /// Represents the status of the Expense. i.e. Paid, Pending etc.
        /// </summary>
        public string PaymentStatus { get; set; }

    }
}
