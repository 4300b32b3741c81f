using System;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Payment entity: one payment issued on a claim, as the payments list shows it.
    /// </summary>
    public class Payment
    {
        public string ClaimNumber { get; set; }

        public decimal Amount { get; set; }

        public string Description { get; set; }

        public DateTime IssueDate { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        /// <summary>
        /// Gets or sets the status text shown beside a payment that is not complete.
        /// </summary>
        public string Status { get; set; }

        public bool IsIncomplete { get; set; }

        /// <summary>
        /// True when the payment covers more than one day, so the "to" date is shown.
        /// </summary>
        public bool IsFromDateToDateNotEqual => FromDate.Date != ToDate.Date;
    }
}
