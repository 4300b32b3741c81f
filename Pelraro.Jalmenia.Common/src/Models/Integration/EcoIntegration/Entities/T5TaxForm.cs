/*
 * One T5 tax form entry for a claim. Amount and both sequence numbers are decimals,
 * ContactPartyIdNumber is a nullable decimal that can be absent, TaxYear is a string, and
 * StatusDate is a non-nullable DateTime.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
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
    }
}
