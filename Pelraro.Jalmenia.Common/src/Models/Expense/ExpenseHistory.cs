using System;


namespace Pelraro.Jalmenia.Common.Models.Expense
{
    /// <summary>
    /// Expense History information that for an expense that the claimant has submitted
    /// </summary>
    public class ExpenseHistory
    {
        /// <summary>
        /// Expense amount is held as text, not as a number.
        /// </summary>
        public Guid ExpenseId { get; set; }
        public string ExpenseType { get; set; }
        public string FormTypeId { get; set; }
        public DateTime ExpenseDate { get; set; }
        public string UserId { get; set; }
        public string ClientId { get; set; }
        public string ClaimNumber { get; set; }
        public string ExpenseAmount { get; set; }
        public DateTime SubmittedOn { get; set; }
        public string PaymentStatus { get; set; }
    }
}
