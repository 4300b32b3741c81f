/*
 * Plain property bag for one T5 tax form on a claim: amount, tax year, type, status and status
 * date, sequence numbers, hold and role codes, and a reprint flag. ContactPartyIdNumber is the
 * only nullable number.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.TaxForm
{
    public class T5TaxForm
    {
        public string ClaimNumber { get; set; }
        public decimal Amount { get; set; }
        public decimal? ContactPartyIdNumber { get; set; }
        public string HoldCode { get; set; }
        public decimal OriginalSequenceNumber { get; set; }
        public string OrganizationName { get; set; }
        public string RoleCode { get; set; }
        public decimal SequenceNumber { get; set; }
        public string Status { get; set; }
        public DateTime StatusDate { get; set; }
        public string TaxYear { get; set; }
        public string Type { get; set; }
        public bool IsReprintRequested { get; set; }
    }
}
