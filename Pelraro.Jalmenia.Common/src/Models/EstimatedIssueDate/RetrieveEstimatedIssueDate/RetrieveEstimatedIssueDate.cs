/*
 * Carries a list of payment transaction reference numbers, null until assigned.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.EstimatedIssueDate.RetrieveEstimatedIssueDate
{
    public class RetrieveEstimatedIssueDate
    {
        public List<string>PaymentTransRefNumbers { get; set; }
    }
}
